/*
 * Takes an encrypted string and returns its plain text, running Crypto.Decrypt64 with the key from
 * Crypto.GetSiteKey. No data store is used, and only the context's connections are closed when it
 * runs stand-alone.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /* Decrypts a value stored encrypted with the site key (Crypto.Encrypt64(value, Crypto.GetSiteKey())). */
   public class pdecryp64 : GXProcedure
   {
      public pdecryp64( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Shares the caller's context.
      /// </summary>
      public pdecryp64( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Valor ,
                           out string aP1_Texto )
      {
         this.AV8Valor = aP0_Valor;
         this.AV9Texto = "" ;
         initialize();
         executePrivate();
         aP1_Texto=this.AV9Texto;
      }

      void executePrivate( )
      {
         // Leading and trailing blanks are stripped first, so a value read from a padded field
         // reaches Decrypt64 as just the encoded text.
         AV9Texto = GeneXus.Encryption.Crypto.Decrypt64( StringUtil.Trim( AV8Valor), GeneXus.Encryption.Crypto.GetSiteKey( ));
         this.cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {

         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV8Valor ;
      private string AV9Texto ;
   }

}

using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /* The signed-in user's global data. The sign-in keeps it in the web session under the key "sdtGlobal"
      as the SDT's JSON, {"Funid":123,"Funnomape":"...","Empresa":"..."} (SdtsdtGlobal.ToJSonString());
      with no such key the SDT comes back empty. */
   public class get_sdtglobal : GXProcedure
   {
      public get_sdtglobal( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public get_sdtglobal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtsdtGlobal aP0_sdtGlobal )
      {
         this.AV8sdtGlobal = new SdtsdtGlobal(context) ;
         initialize();
         executePrivate();
         aP0_sdtGlobal=this.AV8sdtGlobal;
      }

      void executePrivate( )
      {
         AV8sdtGlobal.FromJSonString(AV9WebSession.Get("sdtGlobal"));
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
         AV9WebSession = context.GetSession();
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private SdtsdtGlobal AV8sdtGlobal ;
      private IGxSession AV9WebSession ;
   }

}

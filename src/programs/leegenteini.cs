/*
 * Builds the ini path from the application folder plus gente.ini and checks that the file exists.
 * It then asks getinifile for the key with an empty section and an empty default. A key that is
 * absent from an existing file therefore comes back as an empty value with retN still 0.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /* A key of the application's own ini file, gente.ini in the application folder; retN 1 when that file is missing. */
   public class leegenteini : GXProcedure
   {
      public leegenteini( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public leegenteini( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Clave ,
                           out string aP1_Valor ,
                           out short aP2_retN )
      {
         this.AV8Clave = aP0_Clave;
         this.AV9Valor = "" ;
         this.AV10retN = 0 ;
         initialize();
         executePrivate();
         aP1_Valor=this.AV9Valor;
         aP2_retN=this.AV10retN;
      }

      void executePrivate( )
      {
         // getpathapplication returns the folder with a trailing separator, so the file name can
         // be appended directly.
         AV11ArchIni = new getpathapplication(context).executeUdp( ) + "gente.ini";
         AV12File.Source = AV11ArchIni;
         if ( ! AV12File.Exists() )
         {
            // The value stays empty here. cleanup runs before the early return, just as it does on
            // the normal path.
            AV10retN = 1;
            this.cleanup();
            if (true) return;
         }
         // With an empty section, the first matching key in any section wins.
         AV9Valor = new getinifile(context).executeUdp( "", AV8Clave, "", AV11ArchIni);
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
         AV11ArchIni = "" ;
         AV12File = new GxFile(context.GetPhysicalPath());
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV10retN ;
      private string AV8Clave ;
      private string AV9Valor ;
      private string AV11ArchIni ;
      private GxFile AV12File ;
   }

}

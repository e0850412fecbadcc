/*
 * Appends one line plus the newline from StringUtil.NewLine to a text file, and creates the file
 * if it is absent. execute stores the name and the line, initialize builds a GxFile rooted at the
 * context's physical path, and executePrivate resolves the absolute name and appends. cleanup
 * closes connections only for a context that this instance created.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /* Appends a line to the text file; a relative name is taken from the application folder. */
   public class vgrabatxt : GXProcedure
   {
      public vgrabatxt( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public vgrabatxt( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Archivo ,
                           string aP1_Linea )
      {
         this.AV8Archivo = aP0_Archivo;
         this.AV9Linea = aP1_Linea;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         AV10File.Source = AV8Archivo;
         // Unlike the create procedure, this step makes no folder, so a missing directory makes
         // AppendAllText throw. A null line still writes just the newline.
         System.IO.File.AppendAllText( AV10File.GetAbsoluteName(), AV9Linea + StringUtil.NewLine( ));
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
         AV10File = new GxFile(context.GetPhysicalPath());
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV8Archivo ;
      private string AV9Linea ;
      private GxFile AV10File ;
   }

}

/*
 * Makes a text file exist and be empty, creating or truncating it. execute copies the name in,
 * initialize builds a GxFile rooted at the context's physical path, and executePrivate resolves
 * the absolute name, creates the folders and writes an empty string. cleanup closes connections
 * only when the parameterless constructor built the context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /* Creates the text file (empty); a relative name is taken from the application folder. */
   public class vcreatxt : GXProcedure
   {
      public vcreatxt( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public vcreatxt( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref string aP0_Archivo )
      {
         this.AV8Archivo = aP0_Archivo;
         initialize();
         executePrivate();
         aP0_Archivo=this.AV8Archivo;
      }

      void executePrivate( )
      {
         AV9File.Source = AV8Archivo;
         // CreateDirectory does nothing for a folder that already exists, so only new paths are
         // affected. WriteAllText then cuts an existing file down to zero length.
         System.IO.Directory.CreateDirectory( System.IO.Path.GetDirectoryName( AV9File.GetAbsoluteName()));
         System.IO.File.WriteAllText( AV9File.GetAbsoluteName(), "");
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
         AV9File = new GxFile(context.GetPhysicalPath());
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV8Archivo ;
      private GxFile AV9File ;
   }

}

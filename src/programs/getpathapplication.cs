/*
 * Returns the folder the application runs from, taken from the context's physical path. The
 * platform's directory separator is appended when it is not already the last character, so callers
 * can add a file name directly.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /* The application's physical folder, ending in a separator. */
   public class getpathapplication : GXProcedure
   {
      public getpathapplication( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public getpathapplication( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_Path )
      {
         this.AV8Path = "" ;
         initialize();
         executePrivate();
         aP0_Path=this.AV8Path;
      }

      /// <summary>
      /// Function-style form of execute for use in expressions, as leegenteini uses it.
      /// </summary>
      public string executeUdp( )
      {
         execute(out aP0_Path);
         return AV8Path ;
      }

      void executePrivate( )
      {
         AV8Path = context.GetPhysicalPath();
         // A path that already ends in the separator is returned unchanged, so the separator is
         // never doubled.
         if ( ! AV8Path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) )
         {
            AV8Path = AV8Path + System.IO.Path.DirectorySeparatorChar;
         }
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

      private string AV8Path ;
      private string aP0_Path ;
   }

}

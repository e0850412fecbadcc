/*
 * Maps an icon name to a fixed SVG markup string, with no database or file access. The name is
 * trimmed and upper-cased before the comparison, so " adjunto " matches the only name the code
 * checks.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /* The inline SVG of a named icon of the application; empty for a name it does not have. */
   public class geticonsvg : GXProcedure
   {
      public geticonsvg( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Shares the caller's context, so cleanup skips closing connections.
      /// </summary>
      public geticonsvg( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Nombre ,
                           out string aP1_Svg )
      {
         this.AV8Nombre = aP0_Nombre;
         // The output is reset on each call, so an earlier result never carries over to an
         // unmatched name.
         this.AV9Svg = "" ;
         initialize();
         executePrivate();
         aP1_Svg=this.AV9Svg;
      }

      void executePrivate( )
      {
         if ( StringUtil.StrCmp(StringUtil.Upper( StringUtil.Trim( AV8Nombre)), "ADJUNTO") == 0 )
         {
            AV9Svg = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"20\" viewBox=\"0 0 24 24\" fill=\"none\" stroke=\"currentColor\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"><path d=\"M21 11.5l-8.6 8.6a5.5 5.5 0 0 1-7.8-7.8l8.6-8.6a3.7 3.7 0 0 1 5.2 5.2l-8.6 8.6a1.8 1.8 0 0 1-2.6-2.6l7.9-7.9\"/></svg>";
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

      private string AV8Nombre ;
      private string AV9Svg ;
   }

}

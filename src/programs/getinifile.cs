/*
 * Scans a text file line by line, tracking the section header seen last, and returns the right
 * side of the first key line that fits. Each line is trimmed before testing. A line counts as a
 * header only when it both starts with [ and ends with ]. The scan stops at the first match, so a
 * repeated key keeps its earliest value.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /* The value of a key ("key=value" lines) in an ini file: within [section], or in any section when the
      section is empty; the default when the file or the key is absent. Keys are compared without case. */
   public class getinifile : GXProcedure
   {
      public getinifile( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public getinifile( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Seccion ,
                           string aP1_Clave ,
                           string aP2_Default ,
                           string aP3_Archivo ,
                           out string aP4_Valor )
      {
         this.AV8Seccion = aP0_Seccion;
         this.AV9Clave = aP1_Clave;
         this.AV10Default = aP2_Default;
         this.AV11Archivo = aP3_Archivo;
         this.AV12Valor = "" ;
         initialize();
         executePrivate();
         aP4_Valor=this.AV12Valor;
      }

      /// <summary>
      /// Function-style wrapper that returns the value directly; the aP4_Valor field only receives
      /// the out copy.
      /// </summary>
      public string executeUdp( string aP0_Seccion ,
                                string aP1_Clave ,
                                string aP2_Default ,
                                string aP3_Archivo )
      {
         execute(aP0_Seccion, aP1_Clave, aP2_Default, aP3_Archivo, out aP4_Valor);
         return AV12Valor ;
      }

      void executePrivate( )
      {
         // The default is set first, so it is what comes back when no line matches or the file has
         // no lines.
         AV12Valor = AV10Default;
         AV13File.Source = AV11Archivo;
         AV14SeccionActual = "";
         foreach ( string AV15Linea in AV13File.ReadAllLines() )
         {
            AV16Texto = StringUtil.Trim( AV15Linea);
            if ( StringUtil.StrCmp(StringUtil.Left( AV16Texto, 1), "[") == 0 && StringUtil.StrCmp(StringUtil.Right( AV16Texto, 1), "]") == 0 )
            {
               // Example: "[ Db ]" has length 6. Substring from position 2 for 4 characters gives
               // " Db ", which is trimmed to "Db".
               AV14SeccionActual = StringUtil.Trim( StringUtil.Substring( AV16Texto, 2, StringUtil.Len( AV16Texto)-2));
            }
            else if ( StringUtil.StringSearch( AV16Texto, "=", 1) > 1 && ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Seccion)) || StringUtil.StrCmp(StringUtil.Upper( AV14SeccionActual), StringUtil.Upper( StringUtil.Trim( AV8Seccion))) == 0 ) )
            {
               // The = must be past position 1, so a line that starts with = never matches. With a
               // nonempty section, lines before the first header are skipped, because the current
               // section is still empty.
               AV17Posicion = StringUtil.StringSearch( AV16Texto, "=", 1);
               if ( StringUtil.StrCmp(StringUtil.Upper( StringUtil.Trim( StringUtil.Substring( AV16Texto, 1, AV17Posicion-1))), StringUtil.Upper( StringUtil.Trim( AV9Clave))) == 0 )
               {
                  // Example: in "Host = srv" the = is at position 6. The key "Host " trims to
                  // Host, and the value is the rest of the line after the =, trimmed to "srv".
                  AV12Valor = StringUtil.Trim( StringUtil.Substring( AV16Texto, AV17Posicion+1, -1));
                  if (true) break;
               }
            }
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
         AV13File = new GxFile(context.GetPhysicalPath());
         AV14SeccionActual = "" ;
         AV16Texto = "" ;
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int AV17Posicion ;
      private string AV8Seccion ;
      private string AV9Clave ;
      private string AV10Default ;
      private string AV11Archivo ;
      private string AV12Valor ;
      private string AV14SeccionActual ;
      private string AV16Texto ;
      private string aP4_Valor ;
      private GxFile AV13File ;
   }

}

/*
 * Checks whether an attachment file exists for a given license number and employee id, and reports
 * the outcome as a numeric code plus a message. executePrivate gets the attachment folder from
 * pparlc and checks that the folder exists, then checks that an ini file exists in the application
 * path. It reads the allowed extensions from that ini through getinifile and probes the folder for
 * a file named after the two ids with each extension in turn. The first match is stored in the web
 * session. Every exit path calls cleanup before returning.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   public class pverificarexisteadjuntolicencia : GXProcedure
   {
      public pverificarexisteadjuntolicencia( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pverificarexisteadjuntolicencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_PLiCorrel ,
                           int aP1_FunId ,
                           out short aP2_Cod_Error ,
                           out string aP3_mensaje )
      {
         // Outcomes: code 0 with OK when a file is found, 3 when no folder is configured, 1 when
         // the folder or the ini file is missing, and 2 when no file matches.
         this.AV19PLiCorrel = aP0_PLiCorrel;
         this.AV17FunId = aP1_FunId;
         this.AV10Cod_Error = 0 ;
         this.AV18mensaje = "" ;
         initialize();
         executePrivate();
         aP2_Cod_Error=this.AV10Cod_Error;
         aP3_mensaje=this.AV18mensaje;
      }

      public String executeUdp( long aP0_PLiCorrel ,
                                int aP1_FunId ,
                                out short aP2_Cod_Error )
      {
         // The message is returned, and the code comes back through the out argument.
         execute(aP0_PLiCorrel, aP1_FunId, out aP2_Cod_Error, out aP3_mensaje);
         return AV18mensaje ;
      }

      public void executeSubmit( long aP0_PLiCorrel ,
                                 int aP1_FunId ,
                                 out short aP2_Cod_Error ,
                                 out string aP3_mensaje )
      {
         pverificarexisteadjuntolicencia objpverificarexisteadjuntolicencia;
         objpverificarexisteadjuntolicencia = new pverificarexisteadjuntolicencia();
         objpverificarexisteadjuntolicencia.AV19PLiCorrel = aP0_PLiCorrel;
         objpverificarexisteadjuntolicencia.AV17FunId = aP1_FunId;
         objpverificarexisteadjuntolicencia.AV10Cod_Error = 0 ;
         objpverificarexisteadjuntolicencia.AV18mensaje = "" ;
         objpverificarexisteadjuntolicencia.context.SetSubmitInitialConfig(context);
         objpverificarexisteadjuntolicencia.initialize();
         // The check runs in a separate instance on a thread-pool thread, and this call returns
         // before it finishes.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpverificarexisteadjuntolicencia);
         aP2_Cod_Error=this.AV10Cod_Error;
         aP3_mensaje=this.AV18mensaje;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pverificarexisteadjuntolicencia)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Defaults to success; each failed check below overwrites the code and message, then
         // exits.
         AV10Cod_Error = 0 ;
         AV18mensaje = "OK" ;
         GXt_char1 = "Funciona";
         GXt_char2 = "RutaAdjun";
         GXt_int3 = 0;
         // Asks pparlc for table Funciona, parameter RutaAdjun and index 0. The folder setting
         // arrives in the last by-reference argument.
         new pparlc(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV21RutaAdjun) ;
         AV21RutaAdjun = StringUtil.Trim( AV21RutaAdjun);
         // A folder that is empty after trimming gives code 3 before any file system access.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV21RutaAdjun)) )
         {
            AV10Cod_Error = 3 ;
            AV18mensaje = "Carpeta de adjuntos de funcionarios no está configurada" ;
            this.cleanup();
            if (true) return;
         }
         AV12directory.Source = StringUtil.Trim( AV21RutaAdjun);
         // A missing or unreachable folder gives code 1.
         if ( ! AV12directory.Exists() )
         {
            AV10Cod_Error = 1 ;
            AV18mensaje = "Carpeta de adjuntos de funcionarios no existe o es inaccesible" ;
            this.cleanup();
            if (true) return;
         }
         // Substring is 1-based, so starting at Len takes the last character. A backslash is
         // appended only when the path does not already end with one, so D:\adj becomes D:\adj\.
         if ( StringUtil.StrCmp(StringUtil.Substring( AV21RutaAdjun, StringUtil.Len( AV21RutaAdjun), 1), "\\") != 0 )
         {
            AV21RutaAdjun = AV21RutaAdjun + "\\";
         }
         GXt_char2 = AV23ArchIni;
         new getpathapplication(context ).execute( out  GXt_char2) ;
         // The ini path is the application path followed directly by filtro_adjuntos.ini, with no
         // separator inserted here.
         AV23ArchIni = GXt_char2+"filtro_adjuntos"+".ini";
         AV16file.Source = AV23ArchIni;
         // A missing ini file also gives code 1, the same code as a missing folder.
         if ( ! AV16file.Exists() )
         {
            AV10Cod_Error = 1 ;
            AV18mensaje = "No existe el archivo de configuración de subida de archivos" ;
            this.cleanup();
            if (true) return;
         }
         GXt_char2 = AV15ExtensionAdjunto;
         // Reads the extensionadjunto key with empty section and default arguments. An empty
         // result falls back to the built-in dash-separated list.
         new getinifile(context ).execute( "", "extensionadjunto", "", AV23ArchIni, out  GXt_char2) ;
         AV15ExtensionAdjunto = GXt_char2;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15ExtensionAdjunto)) )
         {
            AV15ExtensionAdjunto = "png-jpg-jpeg-gif-bmp-docx-doc-xls-xlsx-pdf";
         }
         // The ids are formatted without decimals and trimmed, and the base name ends with a dot.
         // License 57 and employee 1203 give Adjunto_Licencia_57_1203., so the first default
         // extension is probed as Adjunto_Licencia_57_1203.png.
         AV8ArchivoAdjunto = StringUtil.Trim( AV21RutaAdjun) + "Adjunto_Licencia_" + StringUtil.Trim( StringUtil.Str( (decimal)(AV19PLiCorrel), 10, 0)) + "_" + StringUtil.Trim( StringUtil.Str( (decimal)(AV17FunId), 9, 0)) + ".";
         // Splits the list on dashes. The collection is 1-based, so the counter starts at 1 and
         // runs up to Count inclusive.
         AV11col_Ext = GxRegex.Split(AV15ExtensionAdjunto,"-");
         AV13ExisteArch = false;
         AV26GXV1 = 1;
         while ( AV26GXV1 <= AV11col_Ext.Count )
         {
            AV14Ext = AV11col_Ext.GetString(AV26GXV1);
            // Extensions are lowercased before probing, so an ini entry PDF is looked up as pdf.
            AV9ArchivoAdjuntoAux = StringUtil.Trim( AV8ArchivoAdjunto) + StringUtil.Trim( StringUtil.Lower( AV14Ext));
            AV16file.Source = StringUtil.Trim( AV9ArchivoAdjuntoAux);
            if ( AV16file.Exists() )
            {
               AV13ExisteArch = true;
               // Only the first existing file is recorded and the remaining extensions are not
               // probed. The session value is written only when a file is found.
               AV22WebSession.Set("Archivo_Adjunto_Licencia", StringUtil.Trim( AV9ArchivoAdjuntoAux));
               if (true) break;
            }
            AV26GXV1 = (int)(AV26GXV1+1);
         }
         // When no extension produced an existing file, the result is code 2.
         if ( ! AV13ExisteArch )
         {
            AV10Cod_Error = 2 ;
            AV18mensaje = "No existe adjunto" ;
         }
         this.cleanup();
         if (true) return;
      }

      protected void CloseOpenCursors()
      {
      }

      /// <summary>
      /// Connections are closed only by an instance that created its own context; ExitApp always
      /// runs.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      /// <summary>
      /// The directory and file objects are rooted at the context's physical path. The session
      /// handle comes from the context, so a found file is stored in the current user's session.
      /// </summary>
      public override void initialize( )
      {
         AV18mensaje = "" ;
         GXt_char1 = "" ;
         AV21RutaAdjun = "" ;
         AV12directory = new GxDirectory(context.GetPhysicalPath());
         AV23ArchIni = "" ;
         AV16file = new GxFile(context.GetPhysicalPath());
         AV15ExtensionAdjunto = "" ;
         GXt_char2 = "" ;
         AV8ArchivoAdjunto = "" ;
         AV11col_Ext = new GxSimpleCollection<string>();
         AV14Ext = "" ;
         AV9ArchivoAdjuntoAux = "" ;
         AV22WebSession = context.GetSession();
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV10Cod_Error ;
      private short GXt_int3 ;
      private int AV17FunId ;
      private int AV26GXV1 ;
      private long AV19PLiCorrel ;
      private string AV18mensaje ;
      private string GXt_char1 ;
      private string AV21RutaAdjun ;
      private string AV15ExtensionAdjunto ;
      private string GXt_char2 ;
      private string AV8ArchivoAdjunto ;
      private string AV14Ext ;
      private string AV9ArchivoAdjuntoAux ;
      private bool AV13ExisteArch ;
      private string AV23ArchIni ;
      private short aP2_Cod_Error ;
      private string aP3_mensaje ;
      private IGxSession AV22WebSession ;
      private GxSimpleCollection<string> AV11col_Ext ;
      private GxFile AV16file ;
      private GxDirectory AV12directory ;
   }

}

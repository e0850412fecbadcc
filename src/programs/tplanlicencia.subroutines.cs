/*
 * Partial web-form logic for a licence request screen: it builds a notification mail, fills the
 * template tags, sets up the attachment label and loads related records. S132 reads the SMTP
 * settings and the supervisor's name, then builds the body from a stored template or a fixed text,
 * and ends by loading the supervisor's address list. It calls S152 to fill the tag arrays before
 * the template lines are replaced. S112 sets the attachment label from a check result, the form
 * mode and a one-shot session value. ZM3I128 snapshots field values into the Z copies, and
 * standaloneNotModal resolves the employee, position and position-description references in a
 * fixed order. All routines share state through the class's AV, A and Z fields and the returnInSub
 * flag.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using System.Data.SqlTypes;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System.Threading;
using GeneXus.WebControls;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public partial class tplanlicencia : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      protected void S132( )
      {
         /* 'SENDMAIL' Routine */
         returnInSub = false ;
         // Both body variables are cleared first, because only one of them is filled below: the
         // HTML body when a template exists, the plain body otherwise.
         AV36cuerpo = "";
         // Each AssignAttri plus gx_hidden_field pair repeats for every changed variable,
         // publishing the new value and a signed token of its formatted text so that later
         // requests can check it.
         AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
         GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
         AV37cuerpoHTML = "";
         AssignAttri("", false, "AV37cuerpoHTML", AV37cuerpoHTML);
         GxWebStd.gx_hidden_field( context, "gxhash_vCUERPOHTML", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV37cuerpoHTML, "")), context));
         GXt_char5 = "AGSMTP";
         GXt_char4 = "NomRemite";
         GXt_int6 = 0;
         // pparlc is called with group "AGSMTP", a key and an index, and returns the setting in
         // the last ref argument. The group, key and index are passed through temporaries because
         // the parameters are ref.
         new pparlc(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV70NombreRemitente) ;
         AssignAttri("", false, "AV70NombreRemitente", AV70NombreRemitente);
         GxWebStd.gx_hidden_field( context, "gxhash_vNOMBREREMITENTE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV70NombreRemitente, "")), context));
         GXt_char2 = "AGSMTP";
         GXt_char1 = "direccion";
         GXt_int3 = 0;
         new pparlc(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV38direccion) ;
         AssignAttri("", false, "AV38direccion", AV38direccion);
         GxWebStd.gx_hidden_field( context, "gxhash_vDIRECCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV38direccion, "")), context));
         GXt_char11 = "AGSMTP";
         GXt_char12 = "usuario";
         GXt_int13 = 0;
         new pparlc(context ).execute( ref  GXt_char11, ref  GXt_char12, ref  GXt_int13, ref  AV56usuario) ;
         AssignAttri("", false, "AV56usuario", AV56usuario);
         GxWebStd.gx_hidden_field( context, "gxhash_vUSUARIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV56usuario, "")), context));
         GXt_char14 = "AGSMTP";
         GXt_char15 = "pwdEnc";
         GXt_int16 = 0;
         new pparlc(context ).execute( ref  GXt_char14, ref  GXt_char15, ref  GXt_int16, ref  AV49pwd) ;
         AssignAttri("", false, "AV49pwd", AV49pwd);
         GxWebStd.gx_hidden_field( context, "gxhash_vPWD", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV49pwd, "")), context));
         GXt_char17 = "AGSMTP";
         GXt_char18 = "pwdEnc";
         GXt_int19 = 1;
         // The same "pwdEnc" key is read a second time with index 1. Its value is added to the
         // index-0 value, so the stored setting is held in two parts.
         new pparlc(context ).execute( ref  GXt_char17, ref  GXt_char18, ref  GXt_int19, ref  AV50pwd1) ;
         AssignAttri("", false, "AV50pwd1", AV50pwd1);
         GxWebStd.gx_hidden_field( context, "gxhash_vPWD1", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV50pwd1, "")), context));
         AV49pwd += AV50pwd1;
         AssignAttri("", false, "AV49pwd", AV49pwd);
         GxWebStd.gx_hidden_field( context, "gxhash_vPWD", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV49pwd, "")), context));
         GXt_char18 = AV49pwd;
         // The joined value goes through pdecryp64, and the result replaces AV49pwd. GXt_char18 is
         // only a temporary for the out argument and is reused by later calls.
         new pdecryp64(context ).execute(  AV49pwd, out  GXt_char18) ;
         AV49pwd = GXt_char18;
         AssignAttri("", false, "AV49pwd", AV49pwd);
         GxWebStd.gx_hidden_field( context, "gxhash_vPWD", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV49pwd, "")), context));
         GXt_char17 = "AGSMTP";
         GXt_char15 = "host";
         GXt_int19 = 0;
         new pparlc(context ).execute( ref  GXt_char17, ref  GXt_char15, ref  GXt_int19, ref  AV43host) ;
         AssignAttri("", false, "AV43host", AV43host);
         GxWebStd.gx_hidden_field( context, "gxhash_vHOST", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV43host, "")), context));
         GXt_char14 = "AGSMTP";
         GXt_char12 = "autentica";
         GXt_int16 = 0;
         // Numeric settings (authentication flag, port and SSL/TLS mode) come from pparln40 rather
         // than pparlc, and are formatted with the masks "9" and "ZZZ9".
         new pparln40(context ).execute( ref  GXt_char14, ref  GXt_char12, ref  GXt_int16, ref  AV35autentica) ;
         AssignAttri("", false, "AV35autentica", StringUtil.Str( (decimal)(AV35autentica), 1, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vAUTENTICA", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV35autentica), "9"), context));
         GXt_char11 = "AGSMTP";
         GXt_char5 = "PUERTOSMTP";
         GXt_int13 = 0;
         new pparln40(context ).execute( ref  GXt_char11, ref  GXt_char5, ref  GXt_int13, ref  AV48PuertoSMTP) ;
         AssignAttri("", false, "AV48PuertoSMTP", StringUtil.LTrimStr( (decimal)(AV48PuertoSMTP), 4, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vPUERTOSMTP", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV48PuertoSMTP), "ZZZ9"), context));
         GXt_char4 = "AGSMTP";
         GXt_char2 = "SEGURIDAD";
         GXt_int6 = 0;
         new pparln40(context ).execute( ref  GXt_char4, ref  GXt_char2, ref  GXt_int6, ref  AV52SSL_TLS) ;
         AssignAttri("", false, "AV52SSL_TLS", StringUtil.Str( (decimal)(AV52SSL_TLS), 1, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vSSL_TLS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV52SSL_TLS), "9"), context));
         // A port stored as 0 becomes 25. For example, a stored 587 is kept, while a missing value
         // of 0 ends up as 25.
         if ( AV48PuertoSMTP == 0 )
         {
            AV48PuertoSMTP = 25;
            AssignAttri("", false, "AV48PuertoSMTP", StringUtil.LTrimStr( (decimal)(AV48PuertoSMTP), 4, 0));
            GxWebStd.gx_hidden_field( context, "gxhash_vPUERTOSMTP", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV48PuertoSMTP), "ZZZ9"), context));
         }
         // The host is the only setting that is required. When it is blank after right-trimming,
         // the routine posts a message, disables the form, sets returnInSub so that callers stop,
         // and returns before any body is built.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43host)) )
         {
            GX_msglist.addItem("Falta configurar el correo electrónico en Configuración|Remitente");
            context.setWebReturnParms(new Object[] {});
            context.setWebReturnParmsMetadata(new Object[] {});
            context.wjLocDisableFrm = 1;
            context.nUserReturn = 1;
            returnInSub = true;
            if (true) return;
         }
         AV34asunto = "Solicitud de Licencia";
         AssignAttri("", false, "AV34asunto", AV34asunto);
         GxWebStd.gx_hidden_field( context, "gxhash_vASUNTO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV34asunto, "")), context));
         // pparlb returns the stored template under "PlanEnvSol" / "PlantSoliH" in
         // AV33archBinario, along with an extension and a return code. An empty template selects
         // the fixed-text branch below.
         new pparlb(context ).execute(  "PlanEnvSol",  "PlantSoliH", out  AV33archBinario, out  AV39extBin, out  AV51ret) ;
         GXt_char18 = AV55SupNombre;
         // The supervisor's name is needed in both branches: as the SUPNOM tag value in S152 and
         // as the greeting of the plain body.
         new pgetfunapenom(context ).execute(  (int)(AV32SupId), out  GXt_char18) ;
         AV55SupNombre = GXt_char18;
         AssignAttri("", false, "AV55SupNombre", AV55SupNombre);
         GxWebStd.gx_hidden_field( context, "gxhash_vSUPNOMBRE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV55SupNombre, "")), context));
         if ( StringUtil.StrCmp(AV33archBinario, "") != 0 )
         {
            // The template content is set as the file source and split into a 1-based line
            // collection.
            AV40file.Source = AV33archBinario;
            AV46Lineas = AV40file.ReadAllLines("");
            // S152 must run before the loop, because psusticlaves reads the tag, value and id
            // arrays that S152 fills.
            S152 ();
            if (returnInSub) return;
            AV85GXV4 = 1;
            while ( AV85GXV4 <= AV46Lineas.Count )
            {
               AV45Linea = AV46Lineas.GetString(AV85GXV4);
               // Empty lines are skipped and never added. For lines "a", "" and " b", the HTML
               // body becomes "a", a newline, "b" and a newline, since each kept line is trimmed
               // and followed by a newline.
               if ( StringUtil.StrCmp(AV45Linea, "") != 0 )
               {
                  // psusticlaves receives the line and the three arrays by ref, and the updated
                  // AV45Linea is what gets appended.
                  new psusticlaves(context ).execute( ref  AV45Linea, ref  AV47Pal, ref  AV57Val, ref  AV44id) ;
                  AV37cuerpoHTML = AV37cuerpoHTML + StringUtil.Trim( AV45Linea) + StringUtil.NewLine( );
                  AssignAttri("", false, "AV37cuerpoHTML", AV37cuerpoHTML);
                  GxWebStd.gx_hidden_field( context, "gxhash_vCUERPOHTML", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV37cuerpoHTML, "")), context));
               }
               AV85GXV4 = (int)(AV85GXV4+1);
            }
         }
         else
         {
            GXt_char18 = AV62TipoLicencia;
            // Without a template, the licence type description is looked up by A1300TLicId and
            // shown in upper case inside the fixed Spanish text.
            new pgettipolice(context ).execute(  A1300TLicId, out  GXt_char18) ;
            AV62TipoLicencia = GXt_char18;
            AV36cuerpo = "Estimado/a " + AV55SupNombre + "," + StringUtil.NewLine( );
            AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
            GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
            // The dates use DToC with 2 and "/", the same formatting that S152 uses for the
            // template tags, so both bodies show dates alike.
            AV36cuerpo = AV36cuerpo + StringUtil.NewLine( ) + "El funcionario/a " + StringUtil.Trim( AV19sdtGlobal.gxTpr_Funnomape) + " ha solicitado licencia de tipo " + StringUtil.Trim( StringUtil.Upper( AV62TipoLicencia)) + " con comienzo el " + context.localUtil.DToC( A1302PLiFecInic, 2, "/");
            AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
            GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
            AV36cuerpo = AV36cuerpo + " y finalizacion " + context.localUtil.DToC( A1303PLiFecFin, 2, "/") + ".";
            AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
            GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
            AV36cuerpo = AV36cuerpo + StringUtil.NewLine( ) + "Reintegrandose el " + context.localUtil.DToC( A1304PLiFecRein, 2, "/") + "." + StringUtil.NewLine( );
            AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
            GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
            AV36cuerpo = AV36cuerpo + StringUtil.NewLine( ) + "Observaciones: " + StringUtil.NewLine( ) + A1307PLiObsFun;
            AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
            GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
            AV36cuerpo = AV36cuerpo + StringUtil.NewLine( ) + "Atentamente," + StringUtil.NewLine( ) + AV19sdtGlobal.gxTpr_Empresa;
            AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
            GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
         }
         // Address, user and host are trimmed only after the body is built. The host check above
         // uses a right-trim only, so leading spaces are removed here.
         AV38direccion = StringUtil.Trim( AV38direccion);
         AssignAttri("", false, "AV38direccion", AV38direccion);
         GxWebStd.gx_hidden_field( context, "gxhash_vDIRECCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV38direccion, "")), context));
         AV56usuario = StringUtil.Trim( AV56usuario);
         AssignAttri("", false, "AV56usuario", AV56usuario);
         GxWebStd.gx_hidden_field( context, "gxhash_vUSUARIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV56usuario, "")), context));
         AV43host = StringUtil.Trim( AV43host);
         AssignAttri("", false, "AV43host", AV43host);
         GxWebStd.gx_hidden_field( context, "gxhash_vHOST", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV43host, "")), context));
         GXt_objcol_svchar20 = AV66col_FunEmail;
         // The routine ends by loading the supervisor's address collection into AV66col_FunEmail
         // by AV32SupId. Nothing shown here passes the subject, body or settings on.
         new getfunemail(context ).execute(  (int)(AV32SupId), out  GXt_objcol_svchar20) ;
         AV66col_FunEmail = GXt_objcol_svchar20;
      }

      /// <summary>
      /// Fills eight parallel tag slots that psusticlaves uses: AV47Pal holds the tag name, AV57Val
      /// its value and AV44id the marker "I". Arrays are 0-based, so slot n is written as n-1. Its
      /// own start resets returnInSub to false, so the check after its call in S132 does not stop
      /// the loop.
      /// </summary>
      protected void S152( )
      {
         /* 'REEMPLAZARTAGS' Routine */
         returnInSub = false ;
         AV47Pal[1-1] = "EMP";
         AV57Val[1-1] = AV19sdtGlobal.gxTpr_Empresa;
         AV44id[1-1] = "I";
         AV47Pal[2-1] = "NOMFUN";
         AV57Val[2-1] = AV19sdtGlobal.gxTpr_Funnomape;
         AV44id[2-1] = "I";
         AV47Pal[3-1] = "FCHINI";
         // Dates come from the current record's A fields, so they reflect whatever the form holds
         // at the time the mail is built.
         AV57Val[3-1] = context.localUtil.DToC( A1302PLiFecInic, 2, "/");
         AV44id[3-1] = "I";
         AV47Pal[4-1] = "FCHFIN";
         AV57Val[4-1] = context.localUtil.DToC( A1303PLiFecFin, 2, "/");
         AV44id[4-1] = "I";
         AV47Pal[5-1] = "FCHREIN";
         AV57Val[5-1] = context.localUtil.DToC( A1304PLiFecRein, 2, "/");
         AV44id[5-1] = "I";
         AV47Pal[6-1] = "OBSSOL";
         AV57Val[6-1] = A1307PLiObsFun;
         AV44id[6-1] = "I";
         AV47Pal[7-1] = "SUPNOM";
         // SUPNOM relies on AV55SupNombre, which S132 fills before calling this routine.
         AV57Val[7-1] = AV55SupNombre;
         AV44id[7-1] = "I";
         AV47Pal[8-1] = "TIPLIC";
         GXt_char18 = "";
         // TIPLIC makes its own pgettipolice lookup rather than reusing AV62TipoLicencia, which is
         // set only in the fixed-text branch of S132.
         new pgettipolice(context ).execute(  A1300TLicId, out  GXt_char18) ;
         AV57Val[8-1] = StringUtil.Trim( StringUtil.Upper( GXt_char18));
         AV44id[8-1] = "I";
      }

      /// <summary>
      /// Sets the attachment icon and label from the result of pverificarexisteadjuntolicencia and
      /// from Gx_mode. Codes 1 and 3 hide both controls in every mode. Code 0 offers a download,
      /// and other codes offer an upload.
      /// </summary>
      protected void S112( )
      {
         /* 'VERIFICARADJUNTO' Routine */
         returnInSub = false ;
         GXt_char18 = "";
         // The icon label's caption is the SVG markup returned by geticonsvg for "Adjunto".
         new geticonsvg(context ).execute(  "Adjunto", out  GXt_char18) ;
         lblTxt_svg_Caption = GXt_char18;
         AssignProp("", false, lblTxt_svg_Internalname, "Caption", lblTxt_svg_Caption, true);
         // The check uses the request's AV12PLiCorrel and the current A81FunId, and returns a code
         // in AV73Cod_Error and a message in AV74mensaje.
         new pverificarexisteadjuntolicencia(context ).execute(  AV12PLiCorrel,  A81FunId, out  AV73Cod_Error, out  AV74mensaje) ;
         AssignAttri("", false, "AV73Cod_Error", StringUtil.LTrimStr( (decimal)(AV73Cod_Error), 4, 0));
         // The session value is read and then removed, so it is seen by only one pass through this
         // routine.
         AV78ArchivoAdjunto = AV65WebSession.Get("Archivo_Adjunto_Licencia");
         AssignAttri("", false, "AV78ArchivoAdjunto", AV78ArchivoAdjunto);
         GxWebStd.gx_hidden_field( context, "gxhash_vARCHIVOADJUNTO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV78ArchivoAdjunto, "")), context));
         AV65WebSession.Remove("Archivo_Adjunto_Licencia");
         // Existing-record modes (update, display, delete) are handled apart from the rest, so
         // that display and delete can hide the icon, which edits the attachment.
         if ( ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            if ( ( AV73Cod_Error == 1 ) || ( AV73Cod_Error == 3 ) )
            {
               lblTxt_svg_Visible = 0;
               AssignProp("", false, lblTxt_svg_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTxt_svg_Visible), 5, 0), true);
               lblTxt_adjunto_Visible = 0;
               AssignProp("", false, lblTxt_adjunto_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTxt_adjunto_Visible), 5, 0), true);
               lblTxt_adjunto_Caption = "";
               AssignProp("", false, lblTxt_adjunto_Internalname, "Caption", lblTxt_adjunto_Caption, true);
            }
            else if ( AV73Cod_Error == 0 )
            {
               lblTxt_adjunto_Caption = "Descargar Adjunto";
               AssignProp("", false, lblTxt_adjunto_Internalname, "Caption", lblTxt_adjunto_Caption, true);
               if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
               {
                  lblTxt_svg_Visible = 0;
                  AssignProp("", false, lblTxt_svg_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTxt_svg_Visible), 5, 0), true);
               }
            }
            else if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
            {
               lblTxt_adjunto_Caption = "Ingresar Adjunto";
               AssignProp("", false, lblTxt_adjunto_Internalname, "Caption", lblTxt_adjunto_Caption, true);
            }
            else
            {
               lblTxt_adjunto_Caption = "";
               AssignProp("", false, lblTxt_adjunto_Internalname, "Caption", lblTxt_adjunto_Caption, true);
               lblTxt_svg_Visible = 0;
               AssignProp("", false, lblTxt_svg_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTxt_svg_Visible), 5, 0), true);
            }
         }
         else
         {
            // In all other modes, codes 1 and 3 hide both controls. Any other code, including 0,
            // shows "Ingresar Adjunto".
            if ( ( AV73Cod_Error == 1 ) || ( AV73Cod_Error == 3 ) )
            {
               lblTxt_svg_Visible = 0;
               AssignProp("", false, lblTxt_svg_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTxt_svg_Visible), 5, 0), true);
               lblTxt_adjunto_Visible = 0;
               AssignProp("", false, lblTxt_adjunto_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTxt_adjunto_Visible), 5, 0), true);
               lblTxt_adjunto_Caption = "";
               AssignProp("", false, lblTxt_adjunto_Internalname, "Caption", lblTxt_adjunto_Caption, true);
            }
            else
            {
               lblTxt_adjunto_Caption = "Ingresar Adjunto";
               AssignProp("", false, lblTxt_adjunto_Internalname, "Caption", lblTxt_adjunto_Caption, true);
            }
         }
      }

      /// <summary>
      /// Copies field values into the Z fields according to GX_JID. For 65 or 0, the mutable
      /// licence columns are copied from the T003I3 row buffer when not inserting, or from the
      /// current A values when inserting. For -65, every A value is copied, including the keys and
      /// the joined employee and licence type fields.
      /// </summary>
      protected void ZM3I128( short GX_JID )
      {
         if ( ( GX_JID == 65 ) || ( GX_JID == 0 ) )
         {
            // When the mode is not insert, the Z values come from T003I3 slot 0, so that cursor
            // must already have been read for this record.
            if ( ! IsIns( ) )
            {
               Z1305PLiEstado = T003I3_A1305PLiEstado[0];
               Z1306PLiAceptad = T003I3_A1306PLiAceptad[0];
               Z1349PLiCantDia = T003I3_A1349PLiCantDia[0];
               Z1346PLiFecModi = T003I3_A1346PLiFecModi[0];
               Z1348PLiAnioGoz = T003I3_A1348PLiAnioGoz[0];
               Z1301PLiDias = T003I3_A1301PLiDias[0];
               Z1302PLiFecInic = T003I3_A1302PLiFecInic[0];
               Z1303PLiFecFin = T003I3_A1303PLiFecFin[0];
               Z1304PLiFecRein = T003I3_A1304PLiFecRein[0];
               Z1307PLiObsFun = T003I3_A1307PLiObsFun[0];
               Z1308PLiObsSupe = T003I3_A1308PLiObsSupe[0];
               Z1300TLicId = T003I3_A1300TLicId[0];
            }
            else
            {
               Z1305PLiEstado = A1305PLiEstado;
               Z1306PLiAceptad = A1306PLiAceptad;
               Z1349PLiCantDia = A1349PLiCantDia;
               Z1346PLiFecModi = A1346PLiFecModi;
               Z1348PLiAnioGoz = A1348PLiAnioGoz;
               Z1301PLiDias = A1301PLiDias;
               Z1302PLiFecInic = A1302PLiFecInic;
               Z1303PLiFecFin = A1303PLiFecFin;
               Z1304PLiFecRein = A1304PLiFecRein;
               Z1307PLiObsFun = A1307PLiObsFun;
               Z1308PLiObsSupe = A1308PLiObsSupe;
               Z1300TLicId = A1300TLicId;
            }
         }
         // The -65 case copies keys (FunId, FunAL, PLiCorrel) and joined values that the 65/0 case
         // leaves alone.
         if ( GX_JID == -65 )
         {
            Z81FunId = A81FunId;
            Z82FunAL = A82FunAL;
            Z1299PLiCorrel = A1299PLiCorrel;
            Z1305PLiEstado = A1305PLiEstado;
            Z1306PLiAceptad = A1306PLiAceptad;
            Z1349PLiCantDia = A1349PLiCantDia;
            Z1346PLiFecModi = A1346PLiFecModi;
            Z1348PLiAnioGoz = A1348PLiAnioGoz;
            Z1301PLiDias = A1301PLiDias;
            Z1302PLiFecInic = A1302PLiFecInic;
            Z1303PLiFecFin = A1303PLiFecFin;
            Z1304PLiFecRein = A1304PLiFecRein;
            Z1307PLiObsFun = A1307PLiObsFun;
            Z1308PLiObsSupe = A1308PLiObsSupe;
            Z1300TLicId = A1300TLicId;
            Z84FunApeNom = A84FunApeNom;
            Z88FunApe2 = A88FunApe2;
            Z87FunApe1 = A87FunApe1;
            Z86FunNom2 = A86FunNom2;
            Z85FunNom1 = A85FunNom1;
            Z145FunFecIngr = A145FunFecIngr;
            Z151FunFecBaja = A151FunFecBaja;
            Z125FunCarId = A125FunCarId;
            Z126FunCarDesc = A126FunCarDesc;
            Z1395TLicAddAno = A1395TLicAddAno;
            Z1309TLicDes = A1309TLicDes;
            Z1310TLicTipo = A1310TLicTipo;
            Z1313TLicReqAce = A1313TLicReqAce;
            Z1312TLicCantMa = A1312TLicCantMa;
            Z1311TLicFecFin = A1311TLicFecFin;
            Z1347TLicCantDi = A1347TLicCantDi;
            Z1396TLicFecDes = A1396TLicFecDes;
            Z1397TLicFecHas = A1397TLicFecHas;
            Z1398TLicMaxDia = A1398TLicMaxDia;
            Z1498TLicHMId = A1498TLicHMId;
         }
      }

      /// <summary>
      /// Runs on every pass, whatever the mode. It keeps the modification date read-only, resets
      /// Gx_BScreen, and resolves three references in order: employee, employee position, then
      /// position description.
      /// </summary>
      protected void standaloneNotModal( )
      {
         edtPLiFecModi_Enabled = 0;
         AssignProp("", false, edtPLiFecModi_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecModi_Enabled), 5, 0), true);
         Gx_BScreen = 0;
         AssignAttri("", false, "Gx_BScreen", StringUtil.Str( (decimal)(Gx_BScreen), 1, 0));
         edtPLiFecModi_Enabled = 0;
         AssignProp("", false, edtPLiFecModi_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecModi_Enabled), 5, 0), true);
         /* Using cursor T003I4 */
         pr_default.execute(2, new Object[] {n81FunId, A81FunId});
         if ( (pr_default.getStatus(2) == 101) )
         {
            if ( ! ( (0==A81FunId) ) )
            {
               GX_msglist.addItem("No existe 'Funcionarios'.", "ForeignKeyNotFound", 1, "FUNID");
               AnyError = 1;
            }
         }
         // The name fields are copied from the buffer even when the lookup failed. Each nullable
         // field also gets its n flag.
         A84FunApeNom = T003I4_A84FunApeNom[0];
         AssignAttri("", false, "A84FunApeNom", A84FunApeNom);
         A88FunApe2 = T003I4_A88FunApe2[0];
         n88FunApe2 = T003I4_n88FunApe2[0];
         A88FunApe2 = T003I4_A88FunApe2[0];
         n88FunApe2 = T003I4_n88FunApe2[0];
         A87FunApe1 = T003I4_A87FunApe1[0];
         n87FunApe1 = T003I4_n87FunApe1[0];
         A87FunApe1 = T003I4_A87FunApe1[0];
         n87FunApe1 = T003I4_n87FunApe1[0];
         A86FunNom2 = T003I4_A86FunNom2[0];
         n86FunNom2 = T003I4_n86FunNom2[0];
         A86FunNom2 = T003I4_A86FunNom2[0];
         n86FunNom2 = T003I4_n86FunNom2[0];
         A85FunNom1 = T003I4_A85FunNom1[0];
         n85FunNom1 = T003I4_n85FunNom1[0];
         A85FunNom1 = T003I4_A85FunNom1[0];
         n85FunNom1 = T003I4_n85FunNom1[0];
         pr_default.close(2);
         /* Using cursor T003I5 */
         pr_default.execute(3, new Object[] {n81FunId, A81FunId, n82FunAL, A82FunAL});
         if ( (pr_default.getStatus(3) == 101) )
         {
            if ( ! ( (0==A81FunId) || (0==A82FunAL) ) )
            {
               GX_msglist.addItem("No existe 'CargosFuncionario'.", "ForeignKeyNotFound", 1, "FUNAL");
               AnyError = 1;
            }
         }
         A145FunFecIngr = T003I5_A145FunFecIngr[0];
         n145FunFecIngr = T003I5_n145FunFecIngr[0];
         A151FunFecBaja = T003I5_A151FunFecBaja[0];
         n151FunFecBaja = T003I5_n151FunFecBaja[0];
         // A125FunCarId read here is the key for the next cursor, so cursor 3 must run before
         // cursor 5.
         A125FunCarId = T003I5_A125FunCarId[0];
         n125FunCarId = T003I5_n125FunCarId[0];
         pr_default.close(3);
         /* Using cursor T003I7 */
         pr_default.execute(5, new Object[] {n125FunCarId, A125FunCarId});
         if ( (pr_default.getStatus(5) == 101) )
         {
            if ( ! ( (0==A125FunCarId) ) )
            {
               GX_msglist.addItem("No existe 'FunCar'.", "ForeignKeyNotFound", 1, "FUNCARID");
               AnyError = 1;
            }
         }
         A126FunCarDesc = T003I7_A126FunCarDesc[0];
         n126FunCarDesc = T003I7_n126FunCarDesc[0];
         AssignAttri("", false, "A126FunCarDesc", A126FunCarDesc);
         pr_default.close(5);
      }
   }
}

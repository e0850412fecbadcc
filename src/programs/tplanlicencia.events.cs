/*
 * Event handlers for a GeneXus web transaction page that edits leave plan entries (the texts it
 * shows speak of "Plan de licencias"). E113I2 prepares the form by filling the leave type combo,
 * reading configuration parameters, choosing which fields to show and creating a notification log
 * file. E123I2 runs the follow-up work once a record is saved: auditing, optional supervisor
 * e-mails, a past-date warning, schedule updates and storing a pending attachment. E133I2 and
 * E143I2 open a file chooser or download an existing attachment, and E153I2 recomputes whether the
 * attachment panel is shown. The handlers share page fields such as AV71TLicFicCod (attachment
 * form code), AV73Cod_Error, AV58ArchivoDetalleEnvio and AV69TieneModuloMarcas, so values set in
 * one handler steer the others.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using Crypto = GeneXus.Encryption.Crypto;
namespace GeneXus.Programs {
   public partial class tplanlicencia : GXDataArea, IRequiresSessionState
   {
      /// <summary>
      /// Form start-up: loads globals and the type list, reads parameters that set defaults and
      /// visibility, and decides whether the attachment section appears.
      /// </summary>
      protected void E113I2( )
      {
         returnInSub = false;
         // AV19sdtGlobal supplies the Funid that E123I2 later passes to the audit and supervisor
         // lookups.
         new get_sdtglobal(context ).execute( out  AV19sdtGlobal) ;
         AV15msgError = "";
         AssignAttri("", false, "AV15msgError", AV15msgError);
         // While inserting there is no earlier change to show, so the last-modified date field is
         // hidden.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            edtPLiFecModi_Visible = 0;
            AssignProp("", false, edtPLiFecModi_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtPLiFecModi_Visible), 5, 0), true);
         }
         // The combo is emptied before it is refilled so repeated runs do not duplicate entries;
         // the list comes from cargatiplic for the current mode and supervising flag.
         new cargatiplic(context ).execute(  Gx_mode,  AV23supervisa, out  AV21SdtTipLicencia) ;
         cmbTLicId.removeAllItems();
         AV81GXV1 = 1;
         AssignAttri("", false, "AV81GXV1", StringUtil.LTrimStr( (decimal)(AV81GXV1), 8, 0));
         // Items are read with 1-based positions, from 1 to Count inclusive; an empty list leaves
         // the combo with no options.
         while ( AV81GXV1 <= AV21SdtTipLicencia.Count )
         {
            AV22SdtTipLicenciaItem = ((SdtSDTTipLicencia_SDTTipLicenciaItem)AV21SdtTipLicencia.Item(AV81GXV1));
            cmbTLicId.addItem(AV22SdtTipLicenciaItem.gxTpr_Tlicid, AV22SdtTipLicenciaItem.gxTpr_Tlicdes, 0);
            AV81GXV1 = (int)(AV81GXV1+1);
            AssignAttri("", false, "AV81GXV1", StringUtil.LTrimStr( (decimal)(AV81GXV1), 8, 0));
         }
         // The date starts at MinValue and is passed by ref, so pparlf can write the parameter
         // value into it; the literal keys go through GXt_ temporaries because ref arguments must
         // be variables.
         AV24FecAnioHabilitadoAg = DateTime.MinValue;
         AssignAttri("", false, "AV24FecAnioHabilitadoAg", context.localUtil.Format(AV24FecAnioHabilitadoAg, "99/99/99"));
         GXt_char1 = "PLANLICEN";
         GXt_char2 = "ANIOHABAG";
         GXt_int3 = 0;
         new pparlf(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV24FecAnioHabilitadoAg) ;
         AssignAttri("", false, "AV24FecAnioHabilitadoAg", context.localUtil.Format(AV24FecAnioHabilitadoAg, "99/99/99"));
         // Defaults to 1 before pparln40 is given the chance to overwrite it through its ref
         // argument.
         AV28puedeModificarSolicitud = 1;
         AssignAttri("", false, "AV28puedeModificarSolicitud", StringUtil.LTrimStr( (decimal)(AV28puedeModificarSolicitud), 4, 0));
         GXt_char2 = "PLANLICEN";
         GXt_char1 = "MODSOLICIT";
         GXt_int3 = 0;
         new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV28puedeModificarSolicitud) ;
         AssignAttri("", false, "AV28puedeModificarSolicitud", StringUtil.LTrimStr( (decimal)(AV28puedeModificarSolicitud), 4, 0));
         // Default status depends on the supervising flag: "S" gives "N", any other value
         // (including empty) gives "SO".
         if ( StringUtil.StrCmp(AV23supervisa, "S") == 0 )
         {
            AV25PLiEstadoDefault = "N";
            AssignAttri("", false, "AV25PLiEstadoDefault", AV25PLiEstadoDefault);
         }
         else
         {
            AV25PLiEstadoDefault = "SO";
            AssignAttri("", false, "AV25PLiEstadoDefault", AV25PLiEstadoDefault);
         }
         GX_FocusControl = edtPLiFecInic_Internalname;
         AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         context.DoAjaxSetFocus(GX_FocusControl);
         GXt_char2 = "PLANLICEN";
         GXt_char1 = "FunAId";
         GXt_int3 = 0;
         // The value read here is also sent as a signed token in a hidden field, so the value
         // posted back can be matched against the server-side one; E123I2 uses it for the
         // supervisor lookups.
         new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV31FunAId) ;
         AssignAttri("", false, "AV31FunAId", StringUtil.LTrimStr( (decimal)(AV31FunAId), 4, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vFUNAID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV31FunAId), "ZZZ9"), context));
         GXt_char4 = "GENTEAG";
         GXt_char5 = "NOTILICE";
         GXt_int6 = 0;
         // AV42HabilitaCorreo decides in E123I2 whether supervisors are e-mailed; only the value 1
         // enables it.
         new pparln40(context ).execute( ref  GXt_char4, ref  GXt_char5, ref  GXt_int6, ref  AV42HabilitaCorreo) ;
         AssignAttri("", false, "AV42HabilitaCorreo", StringUtil.Str( (decimal)(AV42HabilitaCorreo), 1, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vHABILITACORREO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV42HabilitaCorreo), "9"), context));
         // When the "ocultafechareintegro" setting returns "S", the label, the day field and the
         // reinstatement date field are hidden together.
         new leegenteini(context ).execute(  "ocultafechareintegro", out  AV64OcultaFechaReintegro, out  AV30RetN) ;
         AssignAttri("", false, "AV64OcultaFechaReintegro", AV64OcultaFechaReintegro);
         AssignAttri("", false, "AV30RetN", StringUtil.LTrimStr( (decimal)(AV30RetN), 2, 0));
         if ( StringUtil.StrCmp(AV64OcultaFechaReintegro, "S") == 0 )
         {
            lblTextblock7_Visible = 0;
            AssignProp("", false, lblTextblock7_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTextblock7_Visible), 5, 0), true);
            edtavDiafecreintegro_Visible = 0;
            AssignProp("", false, edtavDiafecreintegro_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavDiafecreintegro_Visible), 5, 0), true);
            edtPLiFecRein_Visible = 0;
            AssignProp("", false, edtPLiFecRein_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtPLiFecRein_Visible), 5, 0), true);
         }
         // Builds a unique log path, e.g. an id "ABC" gives
         // "PublicTempStorage\AGNotificacionesLogABC.txt"; E123I2 appends one line per e-mail
         // attempt to this file.
         GXt_char5 = AV58ArchivoDetalleEnvio;
         new idunico(context ).execute( out  GXt_char5) ;
         AV58ArchivoDetalleEnvio = "PublicTempStorage\\AGNotificacionesLog"+GXt_char5+".txt";
         AssignAttri("", false, "AV58ArchivoDetalleEnvio", AV58ArchivoDetalleEnvio);
         GxWebStd.gx_hidden_field( context, "gxhash_vARCHIVODETALLEENVIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV58ArchivoDetalleEnvio, "")), context));
         // vcreatxt takes the path by ref and may change it, so the signed token is written again
         // after the call.
         new vcreatxt(context ).execute( ref  AV58ArchivoDetalleEnvio) ;
         AssignAttri("", false, "AV58ArchivoDetalleEnvio", AV58ArchivoDetalleEnvio);
         GxWebStd.gx_hidden_field( context, "gxhash_vARCHIVODETALLEENVIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV58ArchivoDetalleEnvio, "")), context));
         // The modules string comes from the web session; a missing key leaves the marks-module
         // flag false.
         AV68Modulos = AV65WebSession.Get("ModulosGENTE_AG");
         AssignAttri("", false, "AV68Modulos", AV68Modulos);
         AV69TieneModuloMarcas = false;
         AssignAttri("", false, "AV69TieneModuloMarcas", AV69TieneModuloMarcas);
         GxWebStd.gx_hidden_field( context, "gxhash_vTIENEMODULOMARCAS", GetSecureSignedToken( "", AV69TieneModuloMarcas, context));
         // Only the single character at position 2 of the modules string is tested; "S" there
         // enables the schedule updates done in E123I2.
         if ( StringUtil.StrCmp(StringUtil.Substring( AV68Modulos, 2, 1), "S") == 0 )
         {
            AV69TieneModuloMarcas = true;
            AssignAttri("", false, "AV69TieneModuloMarcas", AV69TieneModuloMarcas);
            GxWebStd.gx_hidden_field( context, "gxhash_vTIENEMODULOMARCAS", GetSecureSignedToken( "", AV69TieneModuloMarcas, context));
         }
         // When editing an existing record the attachment form code is looked up by record
         // correlative, when inserting by the selected type id.
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            new obtenercodigofichatipolicenciaupd(context ).execute(  AV12PLiCorrel, out  AV71TLicFicCod) ;
            AssignAttri("", false, "AV71TLicFicCod", AV71TLicFicCod);
         }
         else
         {
            new obtenercodigofichatipolicenciains(context ).execute(  AV13TLicId, out  AV71TLicFicCod) ;
            AssignAttri("", false, "AV71TLicFicCod", AV71TLicFicCod);
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV71TLicFicCod)) )
         {
            // S112 may set returnInSub to stop the handler; the flag is re-set and the event
            // returns at once.
            S112 ();
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
         }
         else
         {
            // With no attachment form code the attachment table is hidden.
            tblTable_adjunto_Visible = 0;
            AssignProp("", false, tblTable_adjunto_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(tblTable_adjunto_Visible), 5, 0), true);
         }
      }

      /// <summary>
      /// After-save handler: builds the audit text, writes the audit entry, notifies supervisors on
      /// insert, then runs the date, schedule and attachment steps for every mode.
      /// </summary>
      protected void E123I2( )
      {
         returnInSub = false;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            // Example: employee 42 named "Pérez Ana" gives "Agrega licencia al funcionario 42 -
            // Pérez Ana".
            AV16AudDescripcion = "Agrega licencia al funcionario "+StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 10, 0))+" - "+A84FunApeNom;
            AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
            GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
            S122 ();
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            // Audit code 14 and the global Funid go through temporaries because paudit2 takes them
            // by ref; the possibly changed Funid is copied back into AV19sdtGlobal.
            GXt_int6 = 14;
            GXt_int7 = AV19sdtGlobal.gxTpr_Funid;
            new paudit2(context ).execute( ref  GXt_int6, ref  GXt_int7, ref  AV16AudDescripcion) ;
            AV19sdtGlobal.gxTpr_Funid = GXt_int7;
            AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
            GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
            // E-mail flow: find the supervisor grouping for the current user, then its supervisor
            // ids, and for each id that allows notifications send one message per address in
            // AV66col_FunEmail.
            if ( AV42HabilitaCorreo == 1 )
            {
               GXt_char5 = AV53SupA;
               new getsupafunc(context ).execute(  AV19sdtGlobal.gxTpr_Funid,  AV31FunAId, out  GXt_char5) ;
               AV53SupA = GXt_char5;
               GXt_objcol_int8 = AV54Supervisores;
               new getsupfunid(context ).execute(  AV53SupA,  AV31FunAId, out  GXt_objcol_int8) ;
               AV54Supervisores = GXt_objcol_int8;
               AV82GXV2 = 1;
               while ( AV82GXV2 <= AV54Supervisores.Count )
               {
                  AV32SupId = AV54Supervisores.GetNumeric(AV82GXV2);
                  AssignAttri("", false, "AV32SupId", StringUtil.LTrimStr( (decimal)(AV32SupId), 10, 0));
                  GxWebStd.gx_hidden_field( context, "gxhash_vSUPID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV32SupId), "ZZZZZZZZZ9"), context));
                  GXt_boolean9 = AV63PermiteNotif;
                  // Supervisors for whom this returns false are skipped without any log line.
                  new checkpermitenotificaciones(context ).execute(  (int)(AV32SupId),  AV31FunAId,  AV53SupA, out  GXt_boolean9) ;
                  AV63PermiteNotif = GXt_boolean9;
                  if ( AV63PermiteNotif )
                  {
                     // S132 runs before AV66col_FunEmail is read; if it sets returnInSub, the
                     // whole handler ends, skipping the remaining supervisors and all later steps.
                     S132 ();
                     if ( returnInSub )
                     {
                        returnInSub = true;
                        if (true) return;
                     }
                     if ( AV66col_FunEmail.Count > 0 )
                     {
                        AV83GXV3 = 1;
                        while ( AV83GXV3 <= AV66col_FunEmail.Count )
                        {
                           AV67FunEmailAux = (string)(AV66col_FunEmail.Item(AV83GXV3));
                           AV60FechaHora = DateTimeUtil.Now( context);
                           GXt_int10 = AV61error;
                           // executeSubmit is used for each address, and the returned error code
                           // is copied back; 0 counts as sent.
                           new enviarcorreo(context ).executeSubmit(  AV70NombreRemitente,  AV67FunEmailAux,  AV38direccion,  AV56usuario,  AV49pwd,  AV43host,  AV35autentica,  AV34asunto,  AV36cuerpo,  AV37cuerpoHTML,  AV48PuertoSMTP,  AV52SSL_TLS, out  GXt_int10) ;
                           AV61error = GXt_int10;
                           if ( AV61error == 0 )
                           {
                              // Success lines look like "address - enviado" plus the formatted
                              // date and time; failures add the 4-wide error code before the time.
                              Gx_msg = StringUtil.Trim( AV67FunEmailAux)+" - enviado "+context.localUtil.Format(AV60FechaHora, "99/99/99 99:99");
                              new vgrabatxt(context ).execute(  AV58ArchivoDetalleEnvio,  Gx_msg) ;
                           }
                           else
                           {
                              Gx_msg = StringUtil.Trim( AV67FunEmailAux)+" - error al enviar: "+StringUtil.Str( (decimal)(AV61error), 4, 0)+" "+context.localUtil.Format(AV60FechaHora, "99/99/99 99:99");
                              new vgrabatxt(context ).execute(  AV58ArchivoDetalleEnvio,  Gx_msg) ;
                           }
                           AV83GXV3 = (int)(AV83GXV3+1);
                        }
                     }
                     else
                     {
                        // A supervisor with no addresses produces one log line instead of a send.
                        Gx_msg = "Correo no enviado por no tener correo";
                        new vgrabatxt(context ).execute(  AV58ArchivoDetalleEnvio,  Gx_msg) ;
                     }
                  }
                  AV82GXV2 = (int)(AV82GXV2+1);
               }
            }
         }
         else if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
         {
            // In update mode S142 runs before the audit call, then the same audit code 14 is
            // written with the current AV16AudDescripcion.
            S142 ();
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            GXt_int6 = 14;
            GXt_int7 = AV19sdtGlobal.gxTpr_Funid;
            new paudit2(context ).execute( ref  GXt_int6, ref  GXt_int7, ref  AV16AudDescripcion) ;
            AV19sdtGlobal.gxTpr_Funid = GXt_int7;
            AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
            GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
         }
         // An unset start date (MinValue) skips the warning; otherwise dates are compared with
         // times cleared, so a start equal to today also triggers it.
         if ( ! ( DateTime.MinValue == A1302PLiFecInic ) )
         {
            if ( DateTimeUtil.ResetTime ( A1302PLiFecInic ) <= DateTimeUtil.ResetTime( DateTimeUtil.ServerDate( context, pr_default) ) )
            {
               // The "ShowMsgHab" session flag is set to "S" before the warning popup opens.
               AV65WebSession.Set("ShowMsgHab", "S");
               // If the GX_SESSION_ID cookie is missing it is created first, because the key used
               // below to encrypt the popup parameters is decrypted from that cookie.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
               {
                  gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
               }
               GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
               // Parameters are URL-encoded, joined with commas after the page name, and a
               // 6-character checksum is appended before encryption.
               GXEncryptionTmp = "showmsg.aspx" + UrlEncode(StringUtil.RTrim("Aviso: La fecha inicio es anterior a la de hoy")) + "," + UrlEncode(StringUtil.RTrim("Plan de licencias"));
               context.PopUp(formatLink("showmsg.aspx") + "?" + UriEncrypt64(GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
            }
         }
         // Schedule sync only runs with the marks module present and a non-zero TLicHMId; insert
         // and update also need status "CO", while delete runs whatever the status.
         if ( AV69TieneModuloMarcas && ( A1498TLicHMId != 0 ) )
         {
            if ( StringUtil.StrCmp(A1305PLiEstado, "CO") == 0 )
            {
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  new actualizarhorariocronogramafuncionario(context ).execute( "INS",  A1299PLiCorrel,  A81FunId,  A1302PLiFecInic,  A1303PLiFecFin,  A1498TLicHMId) ;
               }
               if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
               {
                  new actualizarhorariocronogramafuncionario(context ).execute( "UPD",  A1299PLiCorrel,  A81FunId,  A1302PLiFecInic,  A1303PLiFecFin,  A1498TLicHMId) ;
               }
            }
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               new actualizarhorariocronogramafuncionario(context ).execute( "DLT",  A1299PLiCorrel,  A81FunId,  A1302PLiFecInic,  A1303PLiFecFin,  A1498TLicHMId) ;
            }
         }
         // The attachment form code is looked up again from the saved record's own attributes
         // rather than from the form variables used at start-up.
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            new obtenercodigofichatipolicenciaupd(context ).execute(  A1299PLiCorrel, out  AV71TLicFicCod) ;
            AssignAttri("", false, "AV71TLicFicCod", AV71TLicFicCod);
         }
         else
         {
            new obtenercodigofichatipolicenciains(context ).execute(  A1300TLicId, out  AV71TLicFicCod) ;
            AssignAttri("", false, "AV71TLicFicCod", AV71TLicFicCod);
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV71TLicFicCod)) )
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 || StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
            {
               // A pending file is stored only when the session holds a non-empty
               // "Archivo_Licencia_A_Guardar"; the result code lands in AV73Cod_Error, which
               // E143I2 checks before offering a download.
               AV72ArchAGuardar = AV65WebSession.Get("Archivo_Licencia_A_Guardar");
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV72ArchAGuardar)) )
               {
                  new pguardaradjuntolicencia(context ).execute(  A1299PLiCorrel,  A81FunId, out  AV73Cod_Error, out  AV74mensaje) ;
                  AssignAttri("", false, "AV73Cod_Error", StringUtil.LTrimStr( (decimal)(AV73Cod_Error), 4, 0));
               }
            }
         }
         // Sends the current global and e-mail list values back to the client in the Ajax
         // response.
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV19sdtGlobal", AV19sdtGlobal);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV66col_FunEmail", AV66col_FunEmail);
      }

      /// <summary>
      /// Opens the file chooser only when the type has an attachment form code and the mode is
      /// insert or update; the popup's two results are bound to AV76ArchUpload and AV77select.
      /// </summary>
      protected void E133I2( )
      {
         returnInSub = false;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV71TLicFicCod)) )
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 || StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
            {
               // The "Adjunto_Licencia" session flag is set to "true" before the chooser opens.
               AV65WebSession.Set("Adjunto_Licencia", "true");
               AV75Titulo = "Seleccione archivo para adjuntar";
               if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
               {
                  gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
               }
               GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
               // The chooser receives four comma-separated values, of which only the second, the
               // title, is non-empty.
               GXEncryptionTmp = "selfile.aspx" + UrlEncode(StringUtil.RTrim("")) + "," + UrlEncode(StringUtil.RTrim(AV75Titulo)) + "," + UrlEncode(StringUtil.RTrim("")) + "," + UrlEncode(StringUtil.RTrim(""));
               context.PopUp(formatLink("selfile.aspx") + "?" + UriEncrypt64(GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV76ArchUpload","AV77select"});
            }
         }
      }

      /// <summary>
      /// Attachment action: in insert mode it opens the file chooser; in other modes it downloads
      /// the existing attachment.
      /// </summary>
      protected void E143I2( )
      {
         returnInSub = false;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV71TLicFicCod)) )
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               AV65WebSession.Set("Adjunto_Licencia", "true");
               AV75Titulo = "Seleccione archivo para adjuntar";
               if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
               {
                  gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
               }
               GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
               GXEncryptionTmp = "selfile.aspx" + UrlEncode(StringUtil.RTrim("")) + "," + UrlEncode(StringUtil.RTrim(AV75Titulo)) + "," + UrlEncode(StringUtil.RTrim("")) + "," + UrlEncode(StringUtil.RTrim(""));
               context.PopUp(formatLink("selfile.aspx") + "?" + UriEncrypt64(GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV76ArchUpload","AV77select"});
            }
            else
            {
               // The download needs AV73Cod_Error to be 0 and a non-empty stored attachment path;
               // otherwise nothing happens.
               if ( AV73Cod_Error == 0 )
               {
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV78ArchivoAdjunto)) )
                  {
                     AV40file.Source = AV78ArchivoAdjunto;
                     // The download name is the file name part of the stored path, trimmed, and
                     // the stored path itself is passed as the last parameter.
                     AV79FileName = StringUtil.Trim( AV40file.GetName());
                     if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
                     {
                        gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
                     }
                     GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
                     GXEncryptionTmp = "apdownload.aspx" + UrlEncode(StringUtil.RTrim(AV79FileName)) + "," + UrlEncode(StringUtil.RTrim("")) + "," + UrlEncode(StringUtil.RTrim(AV78ArchivoAdjunto));
                     CallWebObject(formatLink("apdownload.aspx") + "?" + UriEncrypt64(GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
                     context.wjLocDisableFrm = 2;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Refreshes the attachment icon and panel from the currently selected type id, whatever the
      /// mode.
      /// </summary>
      protected void E153I2( )
      {
         returnInSub = false;
         GXt_char5 = "";
         new geticonsvg(context ).execute( "Adjunto", out  GXt_char5) ;
         lblTxt_svg_Caption = GXt_char5;
         AssignProp("", false, lblTxt_svg_Internalname, "Caption", lblTxt_svg_Caption, true);
         new obtenercodigofichatipolicenciains(context ).execute(  A1300TLicId, out  AV71TLicFicCod) ;
         AssignAttri("", false, "AV71TLicFicCod", AV71TLicFicCod);
         // With no attachment form code the pending session file is removed as well, so E123I2
         // will not store an attachment for a type that has none.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV71TLicFicCod)) )
         {
            tblTable_adjunto_Visible = 0;
            AssignProp("", false, tblTable_adjunto_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(tblTable_adjunto_Visible), 5, 0), true);
            AV65WebSession.Remove("Archivo_Licencia_A_Guardar");
         }
         else
         {
            // Codes 1 and 3 from the existence check hide the panel; any other code shows it,
            // captioned "Ingresar Adjunto" when inserting and "Descargar Adjunto" otherwise.
            new pverificarexisteadjuntolicencia(context ).execute(  AV12PLiCorrel,  A81FunId, out  AV73Cod_Error, out  AV74mensaje) ;
            AssignAttri("", false, "AV73Cod_Error", StringUtil.LTrimStr( (decimal)(AV73Cod_Error), 4, 0));
            if ( ( AV73Cod_Error == 1 ) || ( AV73Cod_Error == 3 ) )
            {
               tblTable_adjunto_Visible = 0;
               AssignProp("", false, tblTable_adjunto_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(tblTable_adjunto_Visible), 5, 0), true);
            }
            else
            {
               tblTable_adjunto_Visible = 1;
               AssignProp("", false, tblTable_adjunto_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(tblTable_adjunto_Visible), 5, 0), true);
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  lblTxt_adjunto_Caption = "Ingresar Adjunto";
                  AssignProp("", false, lblTxt_adjunto_Internalname, "Caption", lblTxt_adjunto_Caption, true);
               }
               else
               {
                  lblTxt_adjunto_Caption = "Descargar Adjunto";
                  AssignProp("", false, lblTxt_adjunto_Internalname, "Caption", lblTxt_adjunto_Caption, true);
               }
            }
         }
      }
   }

}

/*
 * Runs one web request for a data-entry form whose record is keyed by PLiCorrel, and ties it to
 * related TLic and Fun values. The flow is fixed: standaloneStartup runs the Start event, then
 * reads and checks posted values, then sets button and field state, and last dispatches the posted
 * event. On a POST the form values are read into the Z, O, N, A and AV fields and the dates and
 * day count are checked. A signed hash of the protected hidden values is then verified, and a
 * mismatch ends the request with 403. On other requests the mode is chosen, the record is loaded
 * by key, and database cursors 2, 3 and 5 are run. AnyError, Gx_mode and IsConfirmed are shared by
 * every step and decide what the later steps do.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Procedure;
using System.Xml.Serialization;
using GeneXus.Encryption;
using GeneXus.Http;
using System.Web.Security;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class tplanlicencia : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Entry point for a normal request; all the work is done by standaloneStartup.
      /// </summary>
      protected void UserMain( )
      {
         standaloneStartup( ) ;
      }

      /// <summary>
      /// Full-AJAX entry point. It sets up the environment and transaction before UserMain, then
      /// draws the form and sends the closing hidden fields, so the output reflects the state
      /// UserMain left behind.
      /// </summary>
      protected void UserMainFullajax( )
      {
         INITENV();
         INITTRN();
         UserMain();
         Draw();
         SendCloseFormHiddens();
      }

      /// <summary>
      /// The order matters: posted values are read and checked before the buttons and field
      /// enabling are set, and Process runs last so event handlers see the validated state. Process
      /// is called whatever AnyError holds.
      /// </summary>
      protected void standaloneStartup( )
      {
         standaloneStartupServer( ) ;
         disable_std_buttons( ) ;
         enableDisable( ) ;
         Process();
      }

      protected void standaloneStartupServer( )
      {
         // wbGlbDoneStart is 0 while the Start event runs and 1 afterwards, which marks whether
         // Start has finished.
         context.wbGlbDoneStart = 0;
         /* Execute user event: Start */
         E113I2 ();
         context.wbGlbDoneStart = 1;
         assign_properties_default( ) ;
         // Form values are read only when Start and the default properties left no error.
         if ( AnyError == 0 )
         {
            /* Read Form variables. */
            if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
            {
               // Z fields hold the values the form was sent with. Numbers are parsed by CToN with
               // "," and "." as the separators and then cast to the field's type.
               Z1299PLiCorrel = (long)(context.localUtil.CToN( cgiGet( "Z1299PLiCorrel"), ",", "."));
               Z1305PLiEstado = cgiGet( "Z1305PLiEstado");
               Z1306PLiAceptad = cgiGet( "Z1306PLiAceptad");
               Z1349PLiCantDia = (short)(context.localUtil.CToN( cgiGet( "Z1349PLiCantDia"), ",", "."));
               Z1346PLiFecModi = context.localUtil.CToT( cgiGet( "Z1346PLiFecModi"), 0);
               Z1348PLiAnioGoz = (short)(context.localUtil.CToN( cgiGet( "Z1348PLiAnioGoz"), ",", "."));
               Z1301PLiDias = (int)(context.localUtil.CToN( cgiGet( "Z1301PLiDias"), ",", "."));
               Z1302PLiFecInic = context.localUtil.CToD( cgiGet( "Z1302PLiFecInic"), 0);
               Z1303PLiFecFin = context.localUtil.CToD( cgiGet( "Z1303PLiFecFin"), 0);
               Z1304PLiFecRein = context.localUtil.CToD( cgiGet( "Z1304PLiFecRein"), 0);
               Z1307PLiObsFun = cgiGet( "Z1307PLiObsFun");
               Z1308PLiObsSupe = cgiGet( "Z1308PLiObsSupe");
               Z1300TLicId = cgiGet( "Z1300TLicId");
               // The A copies of these two values are first seeded from the Z hidden values.
               // Further down they are read again from PLICANTDIA and PLIANIOGOZ, and that later
               // read is the one that remains.
               A1349PLiCantDia = (short)(context.localUtil.CToN( cgiGet( "Z1349PLiCantDia"), ",", "."));
               n1349PLiCantDia = false;
               A1348PLiAnioGoz = (short)(context.localUtil.CToN( cgiGet( "Z1348PLiAnioGoz"), ",", "."));
               n1348PLiAnioGoz = false;
               // O fields carry the values that were posted back as hidden fields under the O
               // prefix.
               O1309TLicDes = cgiGet( "O1309TLicDes");
               O1301PLiDias = (int)(context.localUtil.CToN( cgiGet( "O1301PLiDias"), ",", "."));
               O1302PLiFecInic = context.localUtil.CToD( cgiGet( "O1302PLiFecInic"), 0);
               O1303PLiFecFin = context.localUtil.CToD( cgiGet( "O1303PLiFecFin"), 0);
               O1304PLiFecRein = context.localUtil.CToD( cgiGet( "O1304PLiFecRein"), 0);
               O1305PLiEstado = cgiGet( "O1305PLiEstado");
               O1306PLiAceptad = cgiGet( "O1306PLiAceptad");
               O1307PLiObsFun = cgiGet( "O1307PLiObsFun");
               O1308PLiObsSupe = cgiGet( "O1308PLiObsSupe");
               // Gx_mode comes from the hidden "Mode" field and decides the IsIns, IsDsp and IsDlt
               // tests used by the rest of the request.
               IsConfirmed = (short)(context.localUtil.CToN( cgiGet( "IsConfirmed"), ",", "."));
               IsModified = (short)(context.localUtil.CToN( cgiGet( "IsModified"), ",", "."));
               Gx_mode = cgiGet( "Mode");
               N1307PLiObsFun = cgiGet( "N1307PLiObsFun");
               N1308PLiObsSupe = cgiGet( "N1308PLiObsSupe");
               N1302PLiFecInic = context.localUtil.CToD( cgiGet( "N1302PLiFecInic"), 0);
               N1301PLiDias = (int)(context.localUtil.CToN( cgiGet( "N1301PLiDias"), ",", "."));
               N1303PLiFecFin = context.localUtil.CToD( cgiGet( "N1303PLiFecFin"), 0);
               N1304PLiFecRein = context.localUtil.CToD( cgiGet( "N1304PLiFecRein"), 0);
               N1306PLiAceptad = cgiGet( "N1306PLiAceptad");
               // Hidden fields with the "v" prefix fill the AV variables. A1299PLiCorrel comes
               // from a separate PLICORREL field.
               AV12PLiCorrel = (long)(context.localUtil.CToN( cgiGet( "vPLICORREL"), ",", "."));
               A1299PLiCorrel = (long)(context.localUtil.CToN( cgiGet( "PLICORREL"), ",", "."));
               AV23supervisa = cgiGet( "vSUPERVISA");
               AV25PLiEstadoDefault = cgiGet( "vPLIESTADODEFAULT");
               Gx_BScreen = (short)(context.localUtil.CToN( cgiGet( "vGXBSCREEN"), ",", "."));
               AV28puedeModificarSolicitud = (short)(context.localUtil.CToN( cgiGet( "vPUEDEMODIFICARSOLICITUD"), ",", "."));
               A1313TLicReqAce = cgiGet( "TLICREQACE");
               n1313TLicReqAce = false;
               A1310TLicTipo = cgiGet( "TLICTIPO");
               n1310TLicTipo = false;
               A1312TLicCantMa = (short)(context.localUtil.CToN( cgiGet( "TLICCANTMA"), ",", "."));
               n1312TLicCantMa = false;
               A1347TLicCantDi = StringUtil.StrToBool( cgiGet( "TLICCANTDI"));
               n1347TLicCantDi = false;
               A1349PLiCantDia = (short)(context.localUtil.CToN( cgiGet( "PLICANTDIA"), ",", "."));
               AV17anio = (short)(context.localUtil.CToN( cgiGet( "vANIO"), ",", "."));
               A1348PLiAnioGoz = (short)(context.localUtil.CToN( cgiGet( "PLIANIOGOZ"), ",", "."));
               AV13TLicId = cgiGet( "vTLICID");
               A1311TLicFecFin = cgiGet( "TLICFECFIN");
               AV15msgError = cgiGet( "vMSGERROR");
               AV24FecAnioHabilitadoAg = context.localUtil.CToD( cgiGet( "vFECANIOHABILITADOAG"), 0);
               A145FunFecIngr = context.localUtil.CToD( cgiGet( "FUNFECINGR"), 0);
               n145FunFecIngr = false;
               A151FunFecBaja = context.localUtil.CToD( cgiGet( "FUNFECBAJA"), 0);
               n151FunFecBaja = false;
               AV26fechaCierre = context.localUtil.CToD( cgiGet( "vFECHACIERRE"), 0);
               A1395TLicAddAno = StringUtil.StrToBool( cgiGet( "TLICADDANO"));
               n1395TLicAddAno = false;
               AV29retMsg = cgiGet( "vRETMSG");
               A1396TLicFecDes = context.localUtil.CToD( cgiGet( "TLICFECDES"), 0);
               A1397TLicFecHas = context.localUtil.CToD( cgiGet( "TLICFECHAS"), 0);
               AV30RetN = (short)(context.localUtil.CToN( cgiGet( "vRETN"), ",", "."));
               A88FunApe2 = cgiGet( "FUNAPE2");
               n88FunApe2 = false;
               A87FunApe1 = cgiGet( "FUNAPE1");
               n87FunApe1 = false;
               A86FunNom2 = cgiGet( "FUNNOM2");
               n86FunNom2 = false;
               A85FunNom1 = cgiGet( "FUNNOM1");
               n85FunNom1 = false;
               A125FunCarId = (short)(context.localUtil.CToN( cgiGet( "FUNCARID"), ",", "."));
               n125FunCarId = false;
               A1309TLicDes = cgiGet( "TLICDES");
               n1309TLicDes = false;
               A1398TLicMaxDia = (short)(context.localUtil.CToN( cgiGet( "TLICMAXDIA"), ",", "."));
               A1498TLicHMId = (short)(context.localUtil.CToN( cgiGet( "TLICHMID"), ",", "."));
               n1498TLicHMId = false;
               // FunId is read from its edit control. A signed token of its formatted value is
               // written to gxhash_FUNID, and the format must stay "ZZZZZZZZ9" so the token
               // matches the same number on the next post.
               A81FunId = (int)(context.localUtil.CToN( cgiGet( edtFunId_Internalname), ",", "."));
               n81FunId = false;
               AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
               GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
               A84FunApeNom = cgiGet( edtFunApeNom_Internalname);
               AssignAttri("", false, "A84FunApeNom", A84FunApeNom);
               // Works like FunId, but with the four-digit "ZZZ9" format for its token.
               A82FunAL = (short)(context.localUtil.CToN( cgiGet( edtFunAL_Internalname), ",", "."));
               n82FunAL = false;
               AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
               GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
               A126FunCarDesc = cgiGet( edtFunCarDesc_Internalname);
               n126FunCarDesc = false;
               AssignAttri("", false, "A126FunCarDesc", A126FunCarDesc);
               // The combo's current value and the A1300TLicId attribute are both set from the
               // same posted control.
               cmbTLicId.CurrentValue = cgiGet( cmbTLicId_Internalname);
               A1300TLicId = cgiGet( cmbTLicId_Internalname);
               n1300TLicId = false;
               AssignAttri("", false, "A1300TLicId", A1300TLicId);
               AV8diasGenerados = (short)(context.localUtil.CToN( cgiGet( edtavDiasgenerados_Internalname), ",", "."));
               AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
               AV7diasFaltantes = (short)(context.localUtil.CToN( cgiGet( edtavDiasfaltantes_Internalname), ",", "."));
               AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
               AV9DiaFecInicio = cgiGet( edtavDiafecinicio_Internalname);
               AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
               // VCDate returns 0 when the posted text is not a valid date. In that case the error
               // is recorded, focus moves to the field, and the attribute is reset to
               // DateTime.MinValue. Checking continues, so several bad fields are all reported in
               // one pass.
               if ( context.localUtil.VCDate( cgiGet( edtPLiFecInic_Internalname), 2) == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha inicio"}), 1, "PLIFECINIC");
                  AnyError = 1;
                  GX_FocusControl = edtPLiFecInic_Internalname;
                  AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                  wbErr = true;
                  A1302PLiFecInic = DateTime.MinValue;
                  n1302PLiFecInic = false;
                  AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
               }
               else
               {
                  A1302PLiFecInic = context.localUtil.CToD( cgiGet( edtPLiFecInic_Internalname), 2);
                  n1302PLiFecInic = false;
                  AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
               }
               // The day count must lie between 0 and 999999. For example, "-3" or "1000000" adds
               // GXM_badnum, sets AnyError and stores 0, while "15" is stored as 15.
               if ( ( context.localUtil.CToN( cgiGet( edtPLiDias_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtPLiDias_Internalname), ",", ".") > Convert.ToDecimal( 999999 )) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "PLIDIAS");
                  AnyError = 1;
                  GX_FocusControl = edtPLiDias_Internalname;
                  AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                  wbErr = true;
                  A1301PLiDias = 0;
                  n1301PLiDias = false;
                  AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
               }
               else
               {
                  A1301PLiDias = (int)(context.localUtil.CToN( cgiGet( edtPLiDias_Internalname), ",", "."));
                  n1301PLiDias = false;
                  AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
               }
               // The text variable for the end date is echoed as posted. Only the PLiFecFin
               // attribute below is checked as a date.
               AV10DiaFecFin = cgiGet( edtavDiafecfin_Internalname);
               AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
               if ( context.localUtil.VCDate( cgiGet( edtPLiFecFin_Internalname), 2) == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha fin"}), 1, "PLIFECFIN");
                  AnyError = 1;
                  GX_FocusControl = edtPLiFecFin_Internalname;
                  AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                  wbErr = true;
                  A1303PLiFecFin = DateTime.MinValue;
                  n1303PLiFecFin = false;
                  AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
               }
               else
               {
                  A1303PLiFecFin = context.localUtil.CToD( cgiGet( edtPLiFecFin_Internalname), 2);
                  n1303PLiFecFin = false;
                  AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
               }
               // The reintegration text is copied as is. PLiFecRein gets the same date check and
               // MinValue reset as the other dates.
               AV11DiaFecReintegro = cgiGet( edtavDiafecreintegro_Internalname);
               AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
               if ( context.localUtil.VCDate( cgiGet( edtPLiFecRein_Internalname), 2) == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha reintegro"}), 1, "PLIFECREIN");
                  AnyError = 1;
                  GX_FocusControl = edtPLiFecRein_Internalname;
                  AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                  wbErr = true;
                  A1304PLiFecRein = DateTime.MinValue;
                  n1304PLiFecRein = false;
                  AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
               }
               else
               {
                  A1304PLiFecRein = context.localUtil.CToD( cgiGet( edtPLiFecRein_Internalname), 2);
                  n1304PLiFecRein = false;
                  AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
               }
               // The state combo and its attribute are both taken from the same posted control.
               cmbPLiEstado.CurrentValue = cgiGet( cmbPLiEstado_Internalname);
               A1305PLiEstado = cgiGet( cmbPLiEstado_Internalname);
               n1305PLiEstado = false;
               AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
               // The checkbox is normalised: only an exact "S" stays "S". Any other value,
               // including an empty or missing one, becomes "N".
               A1306PLiAceptad = ((StringUtil.StrCmp(cgiGet( chkPLiAceptad_Internalname), "S")==0) ? "S" : "N");
               n1306PLiAceptad = false;
               AssignAttri("", false, "A1306PLiAceptad", A1306PLiAceptad);
               A1307PLiObsFun = cgiGet( edtPLiObsFun_Internalname);
               n1307PLiObsFun = false;
               AssignAttri("", false, "A1307PLiObsFun", A1307PLiObsFun);
               A1308PLiObsSupe = cgiGet( edtPLiObsSupe_Internalname);
               n1308PLiObsSupe = false;
               AssignAttri("", false, "A1308PLiObsSupe", A1308PLiObsSupe);
               // The modification timestamp is parsed with CToT and echoed back with TToC.
               A1346PLiFecModi = context.localUtil.CToT( cgiGet( edtPLiFecModi_Internalname));
               n1346PLiFecModi = false;
               AssignAttri("", false, "A1346PLiFecModi", context.localUtil.TToC( A1346PLiFecModi, 8, 5, 0, 3, "/", ":", " "));
               // The hash key is taken from the GX_SESSION_ID cookie, decrypted with the server
               // key. The hash check below depends on it.
               GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
               // The salt, the mode, PLiCorrel and PLiAnioGoz are gathered and formatted the same
               // way they were when the page was signed. Any change in this list or its formats
               // makes every check fail.
               forbiddenHiddens = new GXProperties();
               forbiddenHiddens.Add("hshsalt", "hshTPlanLicencia");
               forbiddenHiddens.Add("Gx_mode", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")));
               forbiddenHiddens.Add("PLiCorrel", context.localUtil.Format( (decimal)(A1299PLiCorrel), "ZZZZZZZZZ9"));
               forbiddenHiddens.Add("PLiAnioGoz", context.localUtil.Format( (decimal)(A1348PLiAnioGoz), "ZZZ9"));
               hsh = cgiGet( "hsh");
               // If the posted "hsh" does not match, the values are logged as JSON, a 403 status
               // and a short HTML body are written, and AnyError is set. The method then returns
               // before standaloneNotModal.
               if ( ! GXUtil.CheckEncryptedHash( forbiddenHiddens.ToString(), hsh, GXKey) )
               {
                  GXUtil.WriteLogError("tplanlicencia:[ SecurityCheckFailed (403 Forbidden) value for]"+forbiddenHiddens.ToJSonString());
                  GxWebError = 1;
                  context.HttpContext.Response.StatusDescription = 403.ToString();
                  context.HttpContext.Response.StatusCode = 403;
                  context.WriteHtmlText( "<title>403 Forbidden</title>");
                  context.WriteHtmlText( "<h1>403 Forbidden</h1>");
                  context.WriteHtmlText( "<p /><hr />");
                  GXUtil.WriteLog("send_http_error_code " + 403.ToString());
                  AnyError = 1;
                  return  ;
               }
               // Runs only after the hash check has passed.
               standaloneNotModal( ) ;
            }
            else
            {
               // Non-POST path: the non-modal defaults are applied first, then the mode and record
               // are set up.
               standaloneNotModal( ) ;
               // With "viewer" as the first parameter, display mode is forced and the key is read
               // from the PLiCorrel parameter before getEqualNoModal loads the record.
               if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") == 0 )
               {
                  Gx_mode = "DSP";
                  AssignAttri("", false, "Gx_mode", Gx_mode);
                  A1299PLiCorrel = (long)(NumberUtil.Val( GetPar( "PLiCorrel"), "."));
                  AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
                  getEqualNoModal( ) ;
                  if ( ! IsIns() )
                  {
                     A1299PLiCorrel = AV12PLiCorrel;
                     AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
                  }
                  // Cursors 2, 3 and 5 are each run with null flags paired with the Fun key values
                  // and closed right away.
                  pr_default.execute(2, new Object[] {n81FunId, A81FunId});
                  pr_default.close(2);
                  pr_default.execute(3, new Object[] {n81FunId, A81FunId, n82FunAL, A82FunAL});
                  pr_default.close(3);
                  pr_default.execute(5, new Object[] {n125FunCarId, A125FunCarId});
                  pr_default.close(5);
                  // Display mode is set again and the buttons are disabled before standaloneModal
                  // runs.
                  Gx_mode = "DSP";
                  AssignAttri("", false, "Gx_mode", Gx_mode);
                  disable_std_buttons( ) ;
                  standaloneModal( ) ;
               }
               else
               {
                  // In display mode, the mode is switched to UPD while the key is set and the
                  // cursors run. The saved mode in sMode128 is restored afterwards.
                  if ( IsDsp() )
                  {
                     sMode128 = Gx_mode;
                     Gx_mode = "UPD";
                     AssignAttri("", false, "Gx_mode", Gx_mode);
                     if ( ! IsIns() )
                     {
                        A1299PLiCorrel = AV12PLiCorrel;
                        AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
                     }
                     pr_default.execute(2, new Object[] {n81FunId, A81FunId});
                     pr_default.close(2);
                     pr_default.execute(3, new Object[] {n81FunId, A81FunId, n82FunAL, A82FunAL});
                     pr_default.close(3);
                     pr_default.execute(5, new Object[] {n125FunCarId, A125FunCarId});
                     pr_default.close(5);
                     Gx_mode = sMode128;
                     AssignAttri("", false, "Gx_mode", Gx_mode);
                  }
                  standaloneModal( ) ;
                  // Outside insert mode the record is read by key, and RcdFound128 equal to 1
                  // means it was found. A delete request is confirmed at once, with focus moved to
                  // the Enter button if there is no error. A missing record adds GXM_noinsert and
                  // sets AnyError.
                  if ( ! IsIns() )
                  {
                     getByPrimaryKey( ) ;
                     if ( RcdFound128 == 1 )
                     {
                        if ( IsDlt() )
                        {
                           CONFIRM_3I0( ) ;
                           if ( AnyError == 0 )
                           {
                              GX_FocusControl = bttBtn_enter_Internalname;
                              AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                           }
                        }
                     }
                     else
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noinsert", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Events are dispatched only for POST requests. The first character of _EventName gives the
      /// event type, and events of type "M" are skipped.
      /// </summary>
      protected void Process( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            sEvt = cgiGet( "_EventName");
            EvtGridId = cgiGet( "_EventGridId");
            EvtRowId = cgiGet( "_EventRowId");
            if ( StringUtil.Len( sEvt) > 0 )
            {
               sEvtType = StringUtil.Left( sEvt, 1);
               sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
               if ( StringUtil.StrCmp(sEvtType, "M") != 0 )
               {
                  // For type "E", a trailing "." marks a named event. For example, "EENTER."
                  // becomes type "E" with "ENTER.", and the dot is then stripped to give "ENTER".
                  if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                  {
                     sEvtType = StringUtil.Right( sEvt, 1);
                     if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                     {
                        sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                        // Each matched user event sets wbHandled and calls dynload_actions before
                        // its handler.
                        if ( StringUtil.StrCmp(sEvt, "START") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: Start */
                           E113I2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "AFTER TRN") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: After Trn */
                           E123I2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'ADJUNTO'") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: 'Adjunto' */
                           E133I2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'LINK_ADJUNTO'") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: 'LInk_adjunto' */
                           E143I2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "TLICID.ISVALID") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: TLicId.IsValid */
                           E153I2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
                        {
                           // ENTER does not call dynload_actions, and btn_enter is skipped in
                           // display mode.
                           context.wbHandled = 1;
                           if ( ! IsDsp() )
                           {
                              btn_enter( ) ;
                           }
                        }
                     }
                     else
                     {
                     }
                  }
                  // Any event other than type "M" is marked handled here, even one with an unknown
                  // name or without the trailing dot.
                  context.wbHandled = 1;
               }
            }
         }
      }

      /// <summary>
      /// Runs only after a transaction has ended. It shows any non-blank end message, runs the
      /// After Trn event, resets trnEnded and reapplies the standalone steps. In insert mode it
      /// also clears all fields and applies the steps again, so the form is ready for a new record.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            if ( StringUtil.Len( StringUtil.RTrim( endTrnMsgTxt)) > 0 )
            {
               GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            }
            /* Execute user event: After Trn */
            E123I2 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( IsIns( )  )
            {
               /* Clear variables for new insertion. */
               InitAll3I128( ) ;
               standaloneNotModal( ) ;
               standaloneModal( ) ;
            }
         }
         // Cleared every time, so an end message is shown at most once.
         endTrnMsgTxt = "";
      }

      /// <summary>
      /// Always returns an empty string.
      /// </summary>
      public override string ToString( )
      {
         return "" ;
      }

      /// <summary>
      /// Always returns null.
      /// </summary>
      public GxContentInfo GetContentInfo( )
      {
         return null ;
      }

      /// <summary>
      /// Display mode hides the Enter button, and both display and delete mode disable the record's
      /// attributes. The Enabled state of the five derived-value controls is pushed to the page in
      /// every mode, from their current _Enabled fields.
      /// </summary>
      protected void disable_std_buttons( )
      {
         if ( IsDsp( ) || IsDlt( ) )
         {
            if ( IsDsp( ) )
            {
               bttBtn_enter_Visible = 0;
               AssignProp("", false, bttBtn_enter_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Visible), 5, 0), true);
            }
            DisableAttributes3I128( ) ;
         }
         AssignProp("", false, edtavDiasgenerados_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavDiasgenerados_Enabled), 5, 0), true);
         AssignProp("", false, edtavDiasfaltantes_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavDiasfaltantes_Enabled), 5, 0), true);
         AssignProp("", false, edtavDiafecinicio_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavDiafecinicio_Enabled), 5, 0), true);
         AssignProp("", false, edtavDiafecfin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavDiafecfin_Enabled), 5, 0), true);
         AssignProp("", false, edtavDiafecreintegro_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavDiafecreintegro_Enabled), 5, 0), true);
      }

      /// <summary>
      /// Adds a message only when the form is confirmed and has no errors: GXM_confdelete in delete
      /// mode and GXM_mustconfirm otherwise.
      /// </summary>
      protected void set_caption( )
      {
         if ( ( IsConfirmed == 1 ) && ( AnyError == 0 ) )
         {
            if ( IsDlt( ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_confdelete", ""), 0, "", true);
            }
            else
            {
               GX_msglist.addItem(context.GetMessage( "GXM_mustconfirm", ""), 0, "", true);
            }
         }
      }

      /// <summary>
      /// Runs the pre-validation first. A delete runs only the delete controls, while other modes
      /// check the related tables and then close their cursors. AnyError is tested again
      /// afterwards, so IsConfirmed becomes 1 only if none of these steps reported an error.
      /// </summary>
      protected void CONFIRM_3I0( )
      {
         BeforeValidate3I128( ) ;
         if ( AnyError == 0 )
         {
            if ( IsDlt( ) )
            {
               OnDeleteControls3I128( ) ;
            }
            else
            {
               CheckExtendedTable3I128( ) ;
               CloseExtendedTableCursors3I128( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            IsConfirmed = 1;
            AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
         }
      }

      protected void ResetCaption3I0( )
      {
      }

   }

}

/*
 * Recomputes the derived day counts and dates for one record on the tplanlicencia web form, sets
 * which of its controls are visible and enabled, and sends each value it sets to the client
 * through AssignAttri and AssignProp. The day total comes from getdiasmodificado or
 * planlicdiasgenerados. Then planlicencia1 runs in the modes DIAS, FEC-INI, FEC-FIN and FEC-REINT,
 * and each run reads and rewrites the shared record fields by ref. Enabled flags for the
 * observation, date, day and checkbox controls follow from A1305PLiEstado, AV23supervisa,
 * AV28puedeModificarSolicitud and whether the form is inserting, updating or deleting. The order
 * of steps matters, since each step reads fields the one before it set.
 */
using System;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class tplanlicencia : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Returns nothing and works only through class fields. It reads AV17anio, AV26fechaCierre,
      /// AV23supervisa, AV25PLiEstadoDefault and AV28puedeModificarSolicitud as they stand when
      /// called.
      /// </summary>
      protected void OnLoadActions3I128( )
      {
         // Copies the current A1309TLicDes into O1309TLicDes and clears its n flag before sending
         // the value to the client.
         O1309TLicDes = A1309TLicDes ;
         n1309TLicDes = false ;
         AssignAttri("", false, "A1309TLicDes", A1309TLicDes);
         // Only the values S and N change the checkbox visibility. Any other A1313TLicReqAce value
         // leaves it as it was before this call.
         if ( StringUtil.StrCmp(A1313TLicReqAce, "S") == 0 )
         {
            chkPLiAceptad.Visible = 1 ;
            AssignProp("", false, chkPLiAceptad_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Visible), 5, 0), true);
         }
         else if ( StringUtil.StrCmp(A1313TLicReqAce, "N") == 0 )
         {
            chkPLiAceptad.Visible = 0 ;
            AssignProp("", false, chkPLiAceptad_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Visible), 5, 0), true);
         }
         // The day panel is hidden only when all three conditions hold: the type is not LA,
         // A1312TLicCantMa is 0 and A1347TLicCantDi is false. For example, type LA always shows
         // it, and a type other than LA with A1312TLicCantMa 2 also shows it.
         divTabledias_Visible = (((StringUtil.StrCmp(A1310TLicTipo, "LA") != 0)&&(A1312TLicCantMa==0)&&!A1347TLicCantDi) ? 0 : 1) ;
         AssignProp("", false, divTabledias_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTabledias_Visible), 5, 0), true);
         // When A1347TLicCantDi is false, the day count is forced to 0. When it is true and the
         // form is inserting, the count comes from getdiasmodificado for A81FunId, A1300TLicId and
         // AV17anio. In update or delete with A1347TLicCantDi true, no branch assigns it, so the
         // loaded count is kept.
         if ( !A1347TLicCantDi )
         {
            A1349PLiCantDia = 0;
            n1349PLiCantDia = false ;
            AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
         }
         else if ( A1347TLicCantDi && IsIns() )
         {
            // GXt_int19 is a scratch variable that receives the out parameter. Seeding it with the
            // current count has no effect on the result, because an out parameter must be assigned
            // by the callee.
            GXt_int19 = A1349PLiCantDia;
            new getdiasmodificado(context ).execute( A81FunId, A1300TLicId, AV17anio, out  GXt_int19) ;
            A1349PLiCantDia = GXt_int19;
            n1349PLiCantDia = false ;
            AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
         }
         else if ( IsIns() && ( A1349PLiCantDia == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A1349PLiCantDia = 0;
            n1349PLiCantDia = false ;
            AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
         }
         // planlicdiasgenerados recomputes the generated total whenever there is no fixed count,
         // that is when A1347TLicCantDi is false or A1349PLiCantDia is 0. Otherwise the fixed
         // count is used as it is. For example, A1347TLicCantDi true and A1349PLiCantDia 15 give
         // AV8diasGenerados 15 with no procedure call.
         if ( ! A1347TLicCantDi || (0==A1349PLiCantDia) )
         {
            GXt_int19 = AV8diasGenerados;
            new planlicdiasgenerados(context ).execute( A81FunId, A82FunAL, A1300TLicId, AV17anio, 1, AV26fechaCierre, out  GXt_int19) ;
            AV8diasGenerados = GXt_int19;
            AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
         }
         else if ( A1347TLicCantDi && ( A1349PLiCantDia != 0 ) )
         {
            AV8diasGenerados = A1349PLiCantDia;
            AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
         }
         // In DIAS mode, planlicencia1 takes the count and the generated total and rewrites
         // A1301PLiDias, A1302PLiFecInic, A1303PLiFecFin and A1304PLiFecRein by ref. By out it
         // returns the three weekday labels and AV7diasFaltantes. All of them are then sent to the
         // client, numbers through LTrimStr and dates with the 99/99/99 picture.
         new planlicencia1(context ).execute( "DIAS", A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
         AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
         AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
         AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
         AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
         // This second DIAS call starts from the ref values the first call left, not from the
         // values loaded before it.
         new planlicencia1(context ).execute( "DIAS", A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
         AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
         AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
         AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
         AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
         // Builds the weekday label for the start date from the first three characters of the CDow
         // name for language code spa. An empty date (DateTime.MinValue) gives an empty label. The
         // label is sent before the FEC-INI call, whose out parameter then replaces it.
         AV9DiaFecInicio = (DateTime.MinValue==A1302PLiFecInic ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1302PLiFecInic, "spa"), 1, 3)) ;
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         // FEC-INI mode runs on the dates as they now stand, and its ref and out results are
         // published the same way as after the DIAS calls.
         new planlicencia1(context ).execute( "FEC-INI", A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
         AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
         AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
         AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
         AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
         // Same three-character weekday label, here for the end date; it is empty when the date is
         // DateTime.MinValue.
         AV10DiaFecFin = (DateTime.MinValue==A1303PLiFecFin ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1303PLiFecFin, "spa"), 1, 3)) ;
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         // FEC-FIN mode receives the fields as the FEC-INI step left them.
         new planlicencia1(context ).execute( "FEC-FIN", A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
         AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
         AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
         AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
         AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
         // Same label for the return date, set just before the final FEC-REINT step.
         AV11DiaFecReintegro = (DateTime.MinValue==A1304PLiFecRein ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1304PLiFecRein, "spa"), 1, 3)) ;
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         // FEC-REINT mode is the last planlicencia1 call, so its results are the ones the
         // enabled-state checks below see.
         new planlicencia1(context ).execute( "FEC-REINT", A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
         AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
         AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
         AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
         AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
         // The modification-date field can only be hidden here, and only when that date is empty.
         // A non-empty date does not make it visible, so it keeps whatever visibility it had.
         if ( DateTime.MinValue == A1346PLiFecModi )
         {
            edtPLiFecModi_Visible = 0;
            AssignProp("", false, edtPLiFecModi_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtPLiFecModi_Visible), 5, 0), true);
         }
         // On insert with a blank state and Gx_BScreen 0, the state takes AV25PLiEstadoDefault. In
         // every other case, including an insert with a non-blank state, state N combined with
         // AV23supervisa N is rewritten to SO.
         if ( IsIns() && (String.IsNullOrEmpty(StringUtil.RTrim( A1305PLiEstado))) && ( Gx_BScreen == 0 ) )
         {
            A1305PLiEstado = AV25PLiEstadoDefault;
            n1305PLiEstado = false ;
            AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
         }
         else
         {
            if ( ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) && ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) )
            {
               A1305PLiEstado = "SO";
               n1305PLiEstado = false ;
               AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
            }
         }
         // Because && binds tighter than ||, the field is disabled when the left group fails, or
         // when AV23supervisa is N, AV28puedeModificarSolicitud is 0 and the mode is update or
         // delete. The inner AV23supervisa check holds whenever the state is SO or N, so the left
         // group reduces to the state being SO or N. Example: state CO disables the field, while
         // state SO with AV23supervisa S on insert enables it.
         if ( ! ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) ) || ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ( AV28puedeModificarSolicitud == 0 ) && ( IsUpd() || IsDlt() ) )
         {
            edtPLiObsFun_Enabled = 0;
            AssignProp("", false, edtPLiObsFun_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsFun_Enabled), 5, 0), true);
         }
         else
         {
            edtPLiObsFun_Enabled = 1;
            AssignProp("", false, edtPLiObsFun_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsFun_Enabled), 5, 0), true);
         }
         // edtPLiObsSupe is disabled when AV23supervisa is N. When it is S, the field is disabled
         // unless the state is N or SO. Any other AV23supervisa value leaves it enabled.
         if ( ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) || ( StringUtil.StrCmp(AV23supervisa, "S") == 0 ) && ( ( StringUtil.StrCmp(A1305PLiEstado, "N") != 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "SO") != 0 ) ) )
         {
            edtPLiObsSupe_Enabled = 0;
            AssignProp("", false, edtPLiObsSupe_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsSupe_Enabled), 5, 0), true);
         }
         else
         {
            edtPLiObsSupe_Enabled = 1;
            AssignProp("", false, edtPLiObsSupe_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsSupe_Enabled), 5, 0), true);
         }
         // The field is disabled when any one of three cases holds: the state is neither SO nor N
         // and AV23supervisa is N; AV23supervisa is N with AV28puedeModificarSolicitud 0 in update
         // or delete; or AV23supervisa is S and the state is neither N nor SO. Example:
         // AV23supervisa N with state N on insert enables it, and the same values in update with
         // AV28puedeModificarSolicitud 0 disable it.
         if ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") != 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "N") != 0 ) && ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) ) || ( ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ( AV28puedeModificarSolicitud == 0 ) && ( IsUpd() || IsDlt() ) ) || ( StringUtil.StrCmp(AV23supervisa, "S") == 0 ) && ( ( StringUtil.StrCmp(A1305PLiEstado, "N") != 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "SO") != 0 ) ) )
         {
            edtPLiFecInic_Enabled = 0;
            AssignProp("", false, edtPLiFecInic_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecInic_Enabled), 5, 0), true);
         }
         else
         {
            edtPLiFecInic_Enabled = 1;
            AssignProp("", false, edtPLiFecInic_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecInic_Enabled), 5, 0), true);
         }
         // Uses exactly the same test as for edtPLiFecInic, applied to edtPLiDias.
         if ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") != 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "N") != 0 ) && ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) ) || ( ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ( AV28puedeModificarSolicitud == 0 ) && ( IsUpd() || IsDlt() ) ) || ( StringUtil.StrCmp(AV23supervisa, "S") == 0 ) && ( ( StringUtil.StrCmp(A1305PLiEstado, "N") != 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "SO") != 0 ) ) )
         {
            edtPLiDias_Enabled = 0;
            AssignProp("", false, edtPLiDias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiDias_Enabled), 5, 0), true);
         }
         else
         {
            edtPLiDias_Enabled = 1;
            AssignProp("", false, edtPLiDias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiDias_Enabled), 5, 0), true);
         }
         // Uses exactly the same test again, applied to edtPLiFecFin.
         if ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") != 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "N") != 0 ) && ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) ) || ( ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ( AV28puedeModificarSolicitud == 0 ) && ( IsUpd() || IsDlt() ) ) || ( StringUtil.StrCmp(AV23supervisa, "S") == 0 ) && ( ( StringUtil.StrCmp(A1305PLiEstado, "N") != 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "SO") != 0 ) ) )
         {
            edtPLiFecFin_Enabled = 0;
            AssignProp("", false, edtPLiFecFin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecFin_Enabled), 5, 0), true);
         }
         else
         {
            edtPLiFecFin_Enabled = 1;
            AssignProp("", false, edtPLiFecFin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecFin_Enabled), 5, 0), true);
         }
         // Uses exactly the same test again, applied to edtPLiFecRein.
         if ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") != 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "N") != 0 ) && ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) ) || ( ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ( AV28puedeModificarSolicitud == 0 ) && ( IsUpd() || IsDlt() ) ) || ( StringUtil.StrCmp(AV23supervisa, "S") == 0 ) && ( ( StringUtil.StrCmp(A1305PLiEstado, "N") != 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "SO") != 0 ) ) )
         {
            edtPLiFecRein_Enabled = 0;
            AssignProp("", false, edtPLiFecRein_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecRein_Enabled), 5, 0), true);
         }
         else
         {
            edtPLiFecRein_Enabled = 1;
            AssignProp("", false, edtPLiFecRein_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecRein_Enabled), 5, 0), true);
         }
         // The checkbox is enabled only when all of these hold: A1313TLicReqAce is S, the state is
         // CO, and either AV23supervisa is S or AV23supervisa is N with A1306PLiAceptad N. It also
         // stays disabled when AV23supervisa is N, AV28puedeModificarSolicitud is 0 and the mode
         // is update or delete. Example: AV23supervisa N, A1313TLicReqAce S, state CO and
         // A1306PLiAceptad N on insert enable it. With A1306PLiAceptad S instead, it is disabled.
         if ( ( StringUtil.StrCmp(AV23supervisa, "N") != 0 || StringUtil.StrCmp(A1313TLicReqAce, "S") != 0 || StringUtil.StrCmp(A1305PLiEstado, "CO") != 0 || StringUtil.StrCmp(A1306PLiAceptad, "N") != 0 ) && ( StringUtil.StrCmp(AV23supervisa, "S") != 0 || StringUtil.StrCmp(A1313TLicReqAce, "S") != 0 || StringUtil.StrCmp(A1305PLiEstado, "CO") != 0 ) || StringUtil.StrCmp(AV23supervisa, "N") == 0 && AV28puedeModificarSolicitud == 0 && ( IsUpd() || IsDlt() ) )
         {
            chkPLiAceptad.Enabled = 0;
            AssignProp("", false, chkPLiAceptad_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Enabled), 5, 0), true);
         }
         else
         {
            chkPLiAceptad.Enabled = 1;
            AssignProp("", false, chkPLiAceptad_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Enabled), 5, 0), true);
         }
      }
   }
}

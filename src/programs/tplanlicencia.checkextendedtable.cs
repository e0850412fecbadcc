/*
 * Validates and recalculates one record of the tplanlicencia form: it checks the start, end and
 * return dates against the working year AV17anio and other limits, reads the referenced licence
 * type through cursor 4, and recomputes the day count and dates through the planlicencia1
 * procedure. Control runs straight down a single method. Each failed check adds a message, sets
 * AnyError to 1 and moves GX_FocusControl, but none of them stops the checks that follow. Changed
 * values go to the client through AssignAttri, and visibility or enabled flags through AssignProp.
 * At the end, field enabling depends on AV23supervisa, the record state A1305PLiEstado and the
 * current mode.
 */
using System ;
using System.Web ;
using System.Web.SessionState;
using System.Web.Security ;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using GeneXus.Application ;
using GeneXus.Http;
using GeneXus.Procedure ;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class tplanlicencia : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Takes no parameters and returns nothing. It reads and writes the form fields of the
      /// partial class and leaves its outcome in AnyError and the GX_msglist messages. Because
      /// every failing check only overwrites GX_FocusControl, the last failing check decides where
      /// focus lands.
      /// </summary>
      protected void CheckExtendedTable3I128( )
      {
         // Starts at 0; only the branches below that assign record fields directly set it back to
         // 1.
         nIsDirty_128 = 0;
         // Gx_BScreen is set to 1 and sent to the client before standaloneModal runs. The
         // default-value branches further down for the day count and the state apply only when
         // Gx_BScreen is 0.
         Gx_BScreen = 1;
         AssignAttri("", false, "Gx_BScreen", StringUtil.Str( (decimal)(Gx_BScreen), 1, 0));
         standaloneModal( ) ;
         // The start date must fall in the year AV17anio itself, while the end and return dates in
         // the next two checks may run up to one year later. With AV17anio = N, an end date in N+1
         // passes and one in N+2 fails. Empty dates, equal to DateTime.MinValue, skip all three
         // checks.
         if ( ! (DateTime.MinValue==A1302PLiFecInic) && ( DateTimeUtil.Year( A1302PLiFecInic) != AV17anio ) )
         {
            GX_msglist.addItem("Año incorrecto para -Fecha inicio-", 1, "PLIFECINIC");
            AnyError = 1;
            GX_FocusControl = edtPLiFecInic_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         if ( ! (DateTime.MinValue==A1303PLiFecFin) && ( DateTimeUtil.Year( A1303PLiFecFin) > AV17anio + 1 ) )
         {
            GX_msglist.addItem("Año incorrecto para -Fecha fin-", 1, "PLIFECFIN");
            AnyError = 1;
            GX_FocusControl = edtPLiFecFin_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         if ( ! (DateTime.MinValue==A1304PLiFecRein) && ( DateTimeUtil.Year( A1304PLiFecRein) > AV17anio + 1 ) )
         {
            GX_msglist.addItem("Año incorrecto para -Fecha reintegro-", 1, "PLIFECREIN");
            AnyError = 1;
            GX_FocusControl = edtPLiFecRein_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // Compares date parts only, because ResetTime drops the time. The upper limit
         // AV24FecAnioHabilitadoAg applies only when it is set, and the message shows it in the
         // 99/99/99 format.
         if ( ( DateTimeUtil.ResetTime( A1302PLiFecInic ) > DateTimeUtil.ResetTime( AV24FecAnioHabilitadoAg ) ) && ! (DateTime.MinValue==AV24FecAnioHabilitadoAg) )
         {
            GX_msglist.addItem("-Fecha inicio- no puede ser posterior al "+context.localUtil.Format(AV24FecAnioHabilitadoAg, "99/99/99"), 1, "PLIFECINIC");
            AnyError = 1;
            GX_FocusControl = edtPLiFecInic_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         /* Using cursor T003I6 */
         pr_default.execute(4, new Object[] {n1300TLicId, A1300TLicId});
         // A status of 101 is treated as no row found and reported as ForeignKeyNotFound, but only
         // for a non-blank key. A blank A1300TLicId is reported separately as a missing type
         // further down.
         if ( (pr_default.getStatus(4) == 101) )
         {
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A1300TLicId)) ) )
            {
               GX_msglist.addItem("No existe ''.", "ForeignKeyNotFound", 1, "TLICID");
               AnyError = 1;
               GX_FocusControl = cmbTLicId_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
         }
         // Copies the type's attributes from the first cursor buffer slot into the A fields, each
         // paired with its n null flag. Later steps read these copies: A1313TLicReqAce drives the
         // acceptance checkbox, A1310TLicTipo and A1312TLicCantMa drive the day limits,
         // A1347TLicCantDi chooses the day-count source, and A1396/A1397/A1398 feed the period
         // check near the end.
         A1395TLicAddAno = T003I6_A1395TLicAddAno[0];
         n1395TLicAddAno = T003I6_n1395TLicAddAno[0];
         A1309TLicDes = T003I6_A1309TLicDes[0];
         n1309TLicDes = T003I6_n1309TLicDes[0];
         A1310TLicTipo = T003I6_A1310TLicTipo[0];
         n1310TLicTipo = T003I6_n1310TLicTipo[0];
         A1313TLicReqAce = T003I6_A1313TLicReqAce[0];
         n1313TLicReqAce = T003I6_n1313TLicReqAce[0];
         A1312TLicCantMa = T003I6_A1312TLicCantMa[0];
         n1312TLicCantMa = T003I6_n1312TLicCantMa[0];
         A1311TLicFecFin = T003I6_A1311TLicFecFin[0];
         n1311TLicFecFin = T003I6_n1311TLicFecFin[0];
         A1347TLicCantDi = T003I6_A1347TLicCantDi[0];
         n1347TLicCantDi = T003I6_n1347TLicCantDi[0];
         A1396TLicFecDes = T003I6_A1396TLicFecDes[0];
         n1396TLicFecDes = T003I6_n1396TLicFecDes[0];
         A1397TLicFecHas = T003I6_A1397TLicFecHas[0];
         n1397TLicFecHas = T003I6_n1397TLicFecHas[0];
         A1398TLicMaxDia = T003I6_A1398TLicMaxDia[0];
         n1398TLicMaxDia = T003I6_n1398TLicMaxDia[0];
         A1498TLicHMId = T003I6_A1498TLicHMId[0];
         n1498TLicHMId = T003I6_n1498TLicHMId[0];
         nIsDirty_128 = 1;
         // Keeps a copy of the description in O1309TLicDes before the value is pushed to the
         // client.
         O1309TLicDes = A1309TLicDes;
         n1309TLicDes = false;
         AssignAttri("", false, "A1309TLicDes", A1309TLicDes);
         // Closed right after the row is copied; nothing below reads the T003I6 buffers again.
         pr_default.close(4);
         // "S" shows the acceptance checkbox and "N" hides it. Any other value leaves its
         // visibility as it was.
         if ( StringUtil.StrCmp(A1313TLicReqAce, "S") == 0 )
         {
            chkPLiAceptad.Visible = 1;
            AssignProp("", false, chkPLiAceptad_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Visible), 5, 0), true);
         }
         else
         {
            if ( StringUtil.StrCmp(A1313TLicReqAce, "N") == 0 )
            {
               chkPLiAceptad.Visible = 0;
               AssignProp("", false, chkPLiAceptad_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Visible), 5, 0), true);
            }
         }
         // planlicencia3 runs only when a start date exists, and it writes AV15msgError. When the
         // start date is empty, the next check also requires a start date, so an old message is
         // not reported.
         if ( ! (DateTime.MinValue==A1302PLiFecInic) )
         {
            new planlicencia3(context ).execute(  A81FunId,  A82FunAL,  A1311TLicFecFin,  A1302PLiFecInic, out  AV15msgError) ;
            AssignAttri("", false, "AV15msgError", AV15msgError);
         }
         if ( ! (DateTime.MinValue==A1302PLiFecInic) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV15msgError)) )
         {
            GX_msglist.addItem(AV15msgError, 1, "PLIFECINIC");
            AnyError = 1;
            GX_FocusControl = edtPLiFecInic_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // The days panel is hidden only when the type is not "LA", its maximum A1312TLicCantMa is
         // 0 and A1347TLicCantDi is false. For example, type "LA" always shows it, and a non-"LA"
         // type with a maximum of 10 also shows it.
         divTabledias_Visible = ((StringUtil.StrCmp(A1310TLicTipo, "LA")!=0)&&(A1312TLicCantMa==0)&&!A1347TLicCantDi) ? 0 : 1;
         AssignProp("", false, divTabledias_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTabledias_Visible), 5, 0), true);
         // When the type does not use its own day count, A1349PLiCantDia is forced to 0. This
         // makes the limit check below fall back to A1312TLicCantMa.
         if ( ! A1347TLicCantDi )
         {
            nIsDirty_128 = 1;
            A1349PLiCantDia = 0;
            n1349PLiCantDia = false;
            AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
         }
         else
         {
            // On insert the day count comes from getdiasmodificado for this person, type and year.
            // GXt_int19 serves as the temporary for the out argument, starting from the current
            // value.
            if ( A1347TLicCantDi && IsIns( ) )
            {
               nIsDirty_128 = 1;
               GXt_int19 = A1349PLiCantDia;
               new getdiasmodificado(context ).execute(  A81FunId,  A1300TLicId,  AV17anio, out  GXt_int19) ;
               A1349PLiCantDia = GXt_int19;
               n1349PLiCantDia = false;
               AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
            }
            else
            {
               if ( IsIns( ) && (A1349PLiCantDia==0) && ( Gx_BScreen == 0 ) )
               {
                  nIsDirty_128 = 1;
                  A1349PLiCantDia = 0;
                  n1349PLiCantDia = false;
                  AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
               }
            }
         }
         // AV8diasGenerados is computed by planlicdiasgenerados when the type has no own day count
         // or that count is 0. Otherwise it equals A1349PLiCantDia, so a count of 15 gives 15
         // generated days.
         if ( ! A1347TLicCantDi || ( A1349PLiCantDia == 0 ) )
         {
            GXt_int19 = AV8diasGenerados;
            new planlicdiasgenerados(context ).execute(  A81FunId,  A82FunAL,  A1300TLicId,  AV17anio,  1,  AV26fechaCierre, out  GXt_int19) ;
            AV8diasGenerados = GXt_int19;
            AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
         }
         else
         {
            if ( A1347TLicCantDi && ( A1349PLiCantDia != 0 ) )
            {
               AV8diasGenerados = A1349PLiCantDia;
               AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
            }
         }
         // A blank type key gets its own message here, because the lookup above stays silent on a
         // blank key.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A1300TLicId)) )
         {
            GX_msglist.addItem("Falta tipo de licencia", 1, "TLICID");
            AnyError = 1;
            GX_FocusControl = cmbTLicId_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // planlicencia1 in "DIAS" mode can rewrite the day count and the three dates through ref
         // arguments, and it returns the three weekday labels and AV7diasFaltantes. It is later
         // called again in "FEC-INI", "FEC-FIN" and "FEC-REINT" mode, and each call starts from
         // the values the previous one left.
         new planlicencia1(context ).execute(  "DIAS",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
         // After each planlicencia1 call, all eight values it may have changed are sent to the
         // client so the screen matches them.
         AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
         AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
         AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
         AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
         // Because && binds tighter than ||, there are two cases. Without an own count, the days
         // may not exceed a nonzero maximum: a count of 0 with a maximum of 10 and 12 days fails.
         // With an own count above 0, the days may not exceed that count: a count of 5 with 6 days
         // fails.
         if ( (A1349PLiCantDia==0) && (A1301PLiDias>A1312TLicCantMa) && (A1312TLicCantMa!=0) || ( A1349PLiCantDia > 0 ) && ( A1301PLiDias > A1349PLiCantDia ) )
         {
            GX_msglist.addItem("Se ha excedido el -Total días-", 1, "PLIDIAS");
            AnyError = 1;
            GX_FocusControl = edtPLiDias_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // Runs the same "DIAS" calculation again, starting from the values the first run left in
         // the ref fields, and then publishes the results.
         new planlicencia1(context ).execute(  "DIAS",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
         AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
         AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
         AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
         AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
         if ( ! (DateTime.MinValue==A1302PLiFecInic) )
         {
            // A non-empty start date earlier than the lower bound built by YMDToD is reported as
            // out of range.
            if ( ! ( DateTimeUtil.ResetTime(A1302PLiFecInic) >= context.localUtil.YMDToD( 1753, 1, 1)) )
            {
               GX_msglist.addItem("Campo Fecha inicio fuera de rango", "OutOfRange", 1, "PLIFECINIC");
               AnyError = 1;
               GX_FocusControl = edtPLiFecInic_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
         }
         // Builds the start-day label from the Spanish weekday name returned by CDow with "spa",
         // taking three characters from position 1. An empty date gives an empty label.
         AV9DiaFecInicio = (DateTime.MinValue==A1302PLiFecInic ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1302PLiFecInic, "spa"), 1, 3));
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         // An error is raised only when all three dates are empty; one filled date is enough to
         // pass.
         if ( ( DateTime.MinValue == A1302PLiFecInic ) && ( DateTime.MinValue == A1303PLiFecFin ) && ( DateTime.MinValue == A1304PLiFecRein ) )
         {
            GX_msglist.addItem("Falta indicar alguna de las fechas", 1, "PLIFECINIC");
            AnyError = 1;
            GX_FocusControl = edtPLiFecInic_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // Recalculates in "FEC-INI" mode. Since the labels are out arguments, the ones this call
         // returns replace the label built just above.
         new planlicencia1(context ).execute(  "FEC-INI",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
         AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
         AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
         AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
         AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
         // For an "LA" type without the A1395TLicAddAno flag, the entry is refused when
         // tienelicsinliquidar reports unsettled licences for this person at the start date.
         if ( ( StringUtil.StrCmp(A1310TLicTipo, "LA") == 0 ) && ! A1395TLicAddAno && new tienelicsinliquidar(context).executeUdp(  A81FunId,  A82FunAL,  A1302PLiFecInic) )
         {
            GX_msglist.addItem("No se permite el ingreso de licencias porque hay licencias sin liquidar.", 1, "PLIFECINIC");
            AnyError = 1;
            GX_FocusControl = edtPLiFecInic_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         if ( ! (DateTime.MinValue==A1303PLiFecFin) )
         {
            // Same lower-bound range check as for the start date, applied to the end date.
            if ( ! ( DateTimeUtil.ResetTime(A1303PLiFecFin) >= context.localUtil.YMDToD( 1753, 1, 1)) )
            {
               GX_msglist.addItem("Campo Fecha fin fuera de rango", "OutOfRange", 1, "PLIFECFIN");
               AnyError = 1;
               GX_FocusControl = edtPLiFecFin_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
         }
         // Builds the end-day label the same way as the start-day label; an empty date gives an
         // empty label.
         AV10DiaFecFin = (DateTime.MinValue==A1303PLiFecFin ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1303PLiFecFin, "spa"), 1, 3));
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         // Recalculates in "FEC-FIN" mode and publishes every value this call can change.
         new planlicencia1(context ).execute(  "FEC-FIN",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
         AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
         AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
         AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
         AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
         // ctrllimitefun checks the start-to-end span for this person only when AV23supervisa is
         // "N". It returns a code in AV30RetN and a message in AV29retMsg.
         if ( StringUtil.StrCmp(AV23supervisa, "N") == 0 )
         {
            new ctrllimitefun(context ).execute(  A81FunId,  A82FunAL,  A1302PLiFecInic,  A1303PLiFecFin,  AV31FunAId, out  AV30RetN, out  AV29retMsg) ;
            AssignAttri("", false, "AV30RetN", StringUtil.LTrimStr( (decimal)(AV30RetN), 2, 0));
            AssignAttri("", false, "AV29retMsg", AV29retMsg);
         }
         // A nonzero code is an error and reports the returned message. The repeated supervisa
         // test keeps an older AV30RetN from being reported when ctrllimitefun did not run.
         if ( ( AV30RetN != 0 ) && ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) )
         {
            GX_msglist.addItem(AV29retMsg, 1, "PLIFECFIN");
            AnyError = 1;
            GX_FocusControl = edtPLiFecFin_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         if ( ! (DateTime.MinValue==A1304PLiFecRein) )
         {
            // Same lower-bound range check, applied to the return date.
            if ( ! ( DateTimeUtil.ResetTime(A1304PLiFecRein) >= context.localUtil.YMDToD( 1753, 1, 1)) )
            {
               GX_msglist.addItem("Campo Fecha reintegro fuera de rango", "OutOfRange", 1, "PLIFECREIN");
               AnyError = 1;
               GX_FocusControl = edtPLiFecRein_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
         }
         // Builds the return-day label the same way, from three characters of the Spanish weekday
         // name.
         AV11DiaFecReintegro = (DateTime.MinValue==A1304PLiFecRein ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1304PLiFecRein, "spa"), 1, 3));
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         // Last recalculation, in "FEC-REINT" mode. The dates and day count it leaves are the ones
         // the period, hire-date and leave-date checks below use.
         new planlicencia1(context ).execute(  "FEC-REINT",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
         AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
         AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
         AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
         AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
         // Runs only when the type has both period bounds and the record's span overlaps them:
         // start <= FecHas and end >= FecDes. For example, a span from day 5 to day 9 against a
         // period from day 8 to day 20 overlaps. calculatotaldiasperiodo then writes AV29retMsg.
         if ( ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ! (DateTime.MinValue==A1396TLicFecDes) && ! (DateTime.MinValue==A1397TLicFecHas) && ( DateTimeUtil.ResetTime( A1302PLiFecInic ) <= DateTimeUtil.ResetTime( A1397TLicFecHas ) ) && ( DateTimeUtil.ResetTime( A1303PLiFecFin ) >= DateTimeUtil.ResetTime( A1396TLicFecDes ) ) )
         {
            new calculatotaldiasperiodo(context ).execute(  A81FunId,  A82FunAL,  AV12PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  A1302PLiFecInic,  A1303PLiFecFin,  A1398TLicMaxDia,  A1396TLicFecDes,  A1397TLicFecHas,  A1301PLiDias, out  AV29retMsg) ;
            AssignAttri("", false, "AV29retMsg", AV29retMsg);
         }
         // Repeats the overlap condition so the message reported is the one
         // calculatotaldiasperiodo just wrote. A non-blank message is an error.
         if ( ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ! (DateTime.MinValue==A1396TLicFecDes) && ! (DateTime.MinValue==A1397TLicFecHas) && ( DateTimeUtil.ResetTime( A1302PLiFecInic ) <= DateTimeUtil.ResetTime( A1397TLicFecHas ) ) && ( DateTimeUtil.ResetTime( A1303PLiFecFin ) >= DateTimeUtil.ResetTime( A1396TLicFecDes ) ) && !String.IsNullOrEmpty(StringUtil.RTrim( AV29retMsg)) )
         {
            GX_msglist.addItem(AV29retMsg, 1, "PLIFECREIN");
            AnyError = 1;
            GX_FocusControl = edtPLiFecRein_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // Hides the modification date field when it is empty.
         if ( DateTime.MinValue == A1346PLiFecModi )
         {
            edtPLiFecModi_Visible = 0;
            AssignProp("", false, edtPLiFecModi_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtPLiFecModi_Visible), 5, 0), true);
         }
         // On insert, an empty state takes the default AV25PLiEstadoDefault, but only when
         // Gx_BScreen is 0. Otherwise, for a non-supervising user (AV23supervisa "N"), a state of
         // "N" becomes "SO".
         if ( IsIns( ) && String.IsNullOrEmpty(StringUtil.RTrim( A1305PLiEstado)) && ( Gx_BScreen == 0 ) )
         {
            nIsDirty_128 = 1;
            A1305PLiEstado = AV25PLiEstadoDefault;
            n1305PLiEstado = false;
            AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
         }
         else
         {
            if ( ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) && ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) )
            {
               nIsDirty_128 = 1;
               A1305PLiEstado = "SO";
               n1305PLiEstado = false;
               AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
            }
         }
         // The start date may not be earlier than A145FunFecIngr. The check is skipped when either
         // date is empty.
         if ( ( DateTimeUtil.ResetTime( A1302PLiFecInic ) < DateTimeUtil.ResetTime( A145FunFecIngr ) ) && ! (DateTime.MinValue==A1302PLiFecInic) && ! (DateTime.MinValue==A145FunFecIngr) )
         {
            GX_msglist.addItem("La fecha inicio es anterior a la fecha de ingreso del funcionario", 1, "PLIFECINIC");
            AnyError = 1;
            GX_FocusControl = edtPLiFecInic_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // The end date may not be later than A151FunFecBaja, unless haycargoactivo returns true
         // for A81FunId, which it receives by ref. The check is skipped when either date is empty.
         if ( ( DateTimeUtil.ResetTime( A1303PLiFecFin ) > DateTimeUtil.ResetTime( A151FunFecBaja ) ) && ! (DateTime.MinValue==A1303PLiFecFin) && ! (DateTime.MinValue==A151FunFecBaja) && ! new haycargoactivo(context).executeUdp( ref A81FunId) )
         {
            GX_msglist.addItem("-Fecha fin- no puede ser posterior a la fecha de egreso del funcionario", 1, "PLIFECFIN");
            AnyError = 1;
            GX_FocusControl = edtPLiFecFin_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // A1305PLiEstado observation field is editable only when the state is "SO" or "N", and
         // also either the user is not a non-supervisor lacking AV28puedeModificarSolicitud, or
         // the form is neither updating nor deleting. Example: supervisa "N", permission 0 and
         // update mode disable it, while the same user on insert can edit it.
         if ( ! ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) && ( ! ( ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ( AV28puedeModificarSolicitud == 0 ) ) || !IsUpd() && !IsDlt() ) ) )
         {
            edtPLiObsFun_Enabled = 0;
            AssignProp("", false, edtPLiObsFun_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsFun_Enabled), 5, 0), true);
         }
         else
         {
            edtPLiObsFun_Enabled = 1;
            AssignProp("", false, edtPLiObsFun_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsFun_Enabled), 5, 0), true);
         }
         // The supervisor observation is locked for AV23supervisa "N". It is also locked for "S"
         // once the state is anything other than "N" or "SO". So "S" with state "SO" can edit it,
         // and "S" with state "CO" cannot.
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
         // The start date is enabled when all three parts hold. First, the state is "SO" or "N",
         // or the user is not "N". Second, the user is not "N", or has the modify permission, or
         // the form is in neither update nor delete mode. Third, the user is not "S", or the state
         // is "N" or "SO". Example: "S" with state "CO" is locked, and "N" on insert with state
         // "SO" is editable.
         if ( ! ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) || ( AV28puedeModificarSolicitud != 0 ) || !IsUpd() && !IsDlt() ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) ) )
         {
            edtPLiFecInic_Enabled = 0;
            AssignProp("", false, edtPLiFecInic_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecInic_Enabled), 5, 0), true);
         }
         else
         {
            edtPLiFecInic_Enabled = 1;
            AssignProp("", false, edtPLiFecInic_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecInic_Enabled), 5, 0), true);
         }
         // Same three-part condition as for the start date, applied to the day count.
         if ( ! ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) || ( AV28puedeModificarSolicitud != 0 ) || !IsUpd() && !IsDlt() ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) ) )
         {
            edtPLiDias_Enabled = 0;
            AssignProp("", false, edtPLiDias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiDias_Enabled), 5, 0), true);
         }
         else
         {
            edtPLiDias_Enabled = 1;
            AssignProp("", false, edtPLiDias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiDias_Enabled), 5, 0), true);
         }
         // Same three-part condition, applied to the end date.
         if ( ! ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) || ( AV28puedeModificarSolicitud != 0 ) || !IsUpd() && !IsDlt() ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) ) )
         {
            edtPLiFecFin_Enabled = 0;
            AssignProp("", false, edtPLiFecFin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecFin_Enabled), 5, 0), true);
         }
         else
         {
            edtPLiFecFin_Enabled = 1;
            AssignProp("", false, edtPLiFecFin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecFin_Enabled), 5, 0), true);
         }
         // Same three-part condition, applied to the return date.
         if ( ! ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) || ( AV28puedeModificarSolicitud != 0 ) || !IsUpd() && !IsDlt() ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) ) )
         {
            edtPLiFecRein_Enabled = 0;
            AssignProp("", false, edtPLiFecRein_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecRein_Enabled), 5, 0), true);
         }
         else
         {
            edtPLiFecRein_Enabled = 1;
            AssignProp("", false, edtPLiFecRein_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecRein_Enabled), 5, 0), true);
         }
         // Because of operator precedence, the checkbox is enabled only in two cases, and never
         // when a user with supervisa "N" and permission 0 is updating or deleting. The first case
         // is a type needing acceptance in state "CO" that is not yet accepted, for a user with
         // supervisa "N". The second is a type needing acceptance in state "CO", for a user with
         // supervisa "S". Example: "S", type "S", state "CO" is enabled; state "SO" is disabled.
         if ( ! ( ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ( StringUtil.StrCmp(A1313TLicReqAce, "S") == 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "CO") == 0 ) && ( StringUtil.StrCmp(A1306PLiAceptad, "N") == 0 ) ) && ! ( ( StringUtil.StrCmp(AV23supervisa, "S") == 0 ) && ( StringUtil.StrCmp(A1313TLicReqAce, "S") == 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "CO") == 0 ) ) || ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ( AV28puedeModificarSolicitud == 0 ) && ( IsUpd() || IsDlt() ) )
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

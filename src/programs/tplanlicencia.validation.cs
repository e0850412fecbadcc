/*
 * Field-level validation handlers for a licence plan form, each run when one input changes: start
 * date, total days, end date, return date or state. The date and day handlers share one pattern:
 * clear the null flags, copy the two combo selections into their attributes, run range and
 * business checks, then call planlicencia1 with a mode string. That call can rewrite the days, the
 * three dates and the weekday labels through its ref and out parameters. Each check that fails
 * adds a message, sets AnyError to 1 and moves focus to its field; later checks still run.
 * AssignAttri then sends the recomputed values back to the page, and the state handler recomputes
 * which inputs are enabled.
 */
using System;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Programs {
	partial class tplanlicencia : GXDataArea
	{
		/// <summary>
		/// Start-date handler: after its own checks it always recomputes the dependent values in
		/// "FEC-INI" mode, even when an earlier check has set AnyError.
		/// </summary>
		public void Valid_Plifecinic( )
		{
			n1304PLiFecRein = false;
			n1303PLiFecFin = false;
			n1301PLiDias = false;
			n1305PLiEstado = false;
			// The combo selections are read into the attributes before any check, so the rules and
			// planlicencia1 see what is currently chosen on the page.
			A1305PLiEstado = cmbPLiEstado.CurrentValue;
			n1305PLiEstado = false;
			n1349PLiCantDia = false;
			n1300TLicId = false;
			A1300TLicId = cmbTLicId.CurrentValue;
			n1300TLicId = false;
			n1302PLiFecInic = false;
			n81FunId = false;
			n82FunAL = false;
			n1311TLicFecFin = false;
			n145FunFecIngr = false;
			// An empty date (DateTime.MinValue) skips the range check; a non-empty date before
			// 1753-01-01 is rejected.
			if ( ! ( DateTime.MinValue == A1302PLiFecInic ) && ! ( DateTimeUtil.ResetTime ( A1302PLiFecInic ) >= DateTimeUtil.ResetTime(context.localUtil.YMDToD( 1753, 1, 1)) ) )
			{
				GX_msglist.addItem("Campo Fecha inicio fuera de rango", "OutOfRange", 1, "PLIFECINIC");
				AnyError = 1;
				GX_FocusControl = edtPLiFecInic_Internalname;
			}
			// Gets the first three characters of the Spanish weekday name, or an empty string for
			// an empty date; this is only provisional, because the planlicencia1 call below writes
			// AV9DiaFecInicio again through an out parameter.
			AV9DiaFecInicio = ((DateTime.MinValue==A1302PLiFecInic) ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1302PLiFecInic, "spa"), 1, 3));
			if ( ! (DateTime.MinValue==A1302PLiFecInic) )
			{
				// AV15msgError is filled only for a non-empty date, so the check below repeats the
				// same date guard and never shows a message left from an earlier call.
				new planlicencia3(context ).execute(  A81FunId,  A82FunAL,  A1311TLicFecFin,  A1302PLiFecInic, out  AV15msgError) ;
			}
			if ( ! (DateTime.MinValue==A1302PLiFecInic) && ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV15msgError))) )
			{
				GX_msglist.addItem(AV15msgError, 1, "PLIFECINIC");
				AnyError = 1;
				GX_FocusControl = edtPLiFecInic_Internalname;
			}
			// Only applies when AV24FecAnioHabilitadoAg is set; an empty start date is MinValue
			// and so is never later than it.
			if ( DateTimeUtil.ResetTime ( A1302PLiFecInic ) > DateTimeUtil.ResetTime ( AV24FecAnioHabilitadoAg ) && ! (DateTime.MinValue==AV24FecAnioHabilitadoAg) )
			{
				GX_msglist.addItem("-Fecha inicio- no puede ser posterior al "+context.localUtil.Format( AV24FecAnioHabilitadoAg, "99/99/99"), 1, "PLIFECINIC");
				AnyError = 1;
				GX_FocusControl = edtPLiFecInic_Internalname;
			}
			// Rejects a start date before the employee's entry date, but only when both dates are
			// set.
			if ( DateTimeUtil.ResetTime ( A1302PLiFecInic ) < DateTimeUtil.ResetTime ( A145FunFecIngr ) && ! (DateTime.MinValue==A1302PLiFecInic) && ! (DateTime.MinValue==A145FunFecIngr) )
			{
				GX_msglist.addItem("La fecha inicio es anterior a la fecha de ingreso del funcionario", 1, "PLIFECINIC");
				AnyError = 1;
				GX_FocusControl = edtPLiFecInic_Internalname;
			}
			// The start year must equal AV17anio exactly, whereas the end and return dates below
			// may fall one year later.
			if ( ! (DateTime.MinValue==A1302PLiFecInic) && DateTimeUtil.Year( A1302PLiFecInic) != AV17anio )
			{
				GX_msglist.addItem("Año incorrecto para -Fecha inicio-", 1, "PLIFECINIC");
				AnyError = 1;
				GX_FocusControl = edtPLiFecInic_Internalname;
			}
			// A1301PLiDias and the three dates are passed by ref, so any of them may come back
			// changed; the weekday labels and AV7diasFaltantes are out parameters and are always
			// overwritten.
			new planlicencia1(context ).execute(  "FEC-INI",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
			// The pending-licence check applies only to type "LA" when A1395TLicAddAno is false,
			// and it uses the start date that planlicencia1 may just have changed.
			if ( StringUtil.StrCmp(A1310TLicTipo, "LA") == 0 )
			{
				if ( ! A1395TLicAddAno )
				{
					if ( new tienelicsinliquidar(context).executeUdp(  A81FunId,  A82FunAL,  A1302PLiFecInic) )
					{
						GX_msglist.addItem("No se permite el ingreso de licencias porque hay licencias sin liquidar.", 1, "PLIFECINIC");
						AnyError = 1;
						GX_FocusControl = edtPLiFecInic_Internalname;
					}
				}
			}
			// Runs before the values are sent, so the AssignAttri calls below carry the final
			// values.
			dynload_actions( ) ;
			AssignAttri("", false, "AV15msgError", StringUtil.RTrim( AV15msgError));
			// The day count is sent as a left-trimmed whole number with up to six digits; the
			// dates are sent in the 99/99/99 format.
			AssignAttri("", false, "A1301PLiDias", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ".", "")));
			AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
			AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
			AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
			AssignAttri("", false, "AV9DiaFecInicio", StringUtil.RTrim( AV9DiaFecInicio));
			AssignAttri("", false, "AV10DiaFecFin", StringUtil.RTrim( AV10DiaFecFin));
			AssignAttri("", false, "AV11DiaFecReintegro", StringUtil.RTrim( AV11DiaFecReintegro));
			AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7diasFaltantes), 4, 0, ".", "")));
		}

		/// <summary>
		/// Total-days handler: checks the entered days against the applicable limit, then
		/// recomputes the dates in "DIAS" mode.
		/// </summary>
		public void Valid_Plidias( )
		{
			n1304PLiFecRein = false;
			n1303PLiFecFin = false;
			n1302PLiFecInic = false;
			n1305PLiEstado = false;
			A1305PLiEstado = cmbPLiEstado.CurrentValue;
			n1305PLiEstado = false;
			n1311TLicFecFin = false;
			n1300TLicId = false;
			A1300TLicId = cmbTLicId.CurrentValue;
			n1300TLicId = false;
			n82FunAL = false;
			n81FunId = false;
			n1349PLiCantDia = false;
			n1301PLiDias = false;
			n1312TLicCantMa = false;
			// && binds tighter than ||. With A1349PLiCantDia 0, the limit is A1312TLicCantMa
			// unless that is also 0: limit 10 and 12 days fails, and limit 0 allows any count.
			// With A1349PLiCantDia 5, 6 days fails whatever A1312TLicCantMa is.
			if ( A1349PLiCantDia == 0 && A1301PLiDias > A1312TLicCantMa && A1312TLicCantMa != 0 || A1349PLiCantDia > 0 && A1301PLiDias > A1349PLiCantDia )
			{
				GX_msglist.addItem("Se ha excedido el -Total días-", 1, "PLIDIAS");
				AnyError = 1;
				GX_FocusControl = edtPLiDias_Internalname;
			}
			// Runs even when the limit check fails, so the dates are recomputed from the day count
			// as entered.
			new planlicencia1(context ).execute(  "DIAS",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
			dynload_actions( ) ;
			AssignAttri("", false, "A1301PLiDias", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ".", "")));
			AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
			AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
			AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
			AssignAttri("", false, "AV9DiaFecInicio", StringUtil.RTrim( AV9DiaFecInicio));
			AssignAttri("", false, "AV10DiaFecFin", StringUtil.RTrim( AV10DiaFecFin));
			AssignAttri("", false, "AV11DiaFecReintegro", StringUtil.RTrim( AV11DiaFecReintegro));
			AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7diasFaltantes), 4, 0, ".", "")));
		}

		/// <summary>
		/// End-date handler: checks the date against the employee's leaving date and the allowed
		/// year, recomputes in "FEC-FIN" mode, then may run a limit check.
		/// </summary>
		public void Valid_Plifecfin( )
		{
			n1304PLiFecRein = false;
			n1302PLiFecInic = false;
			n1301PLiDias = false;
			n1305PLiEstado = false;
			A1305PLiEstado = cmbPLiEstado.CurrentValue;
			n1305PLiEstado = false;
			n1349PLiCantDia = false;
			n1311TLicFecFin = false;
			n1300TLicId = false;
			A1300TLicId = cmbTLicId.CurrentValue;
			n1300TLicId = false;
			n82FunAL = false;
			n1303PLiFecFin = false;
			n151FunFecBaja = false;
			n81FunId = false;
			if ( ! ( DateTime.MinValue == A1303PLiFecFin ) && ! ( DateTimeUtil.ResetTime ( A1303PLiFecFin ) >= DateTimeUtil.ResetTime(context.localUtil.YMDToD( 1753, 1, 1)) ) )
			{
				GX_msglist.addItem("Campo Fecha fin fuera de rango", "OutOfRange", 1, "PLIFECFIN");
				AnyError = 1;
				GX_FocusControl = edtPLiFecFin_Internalname;
			}
			// The same three-letter weekday label as for the start date; it is also an out
			// parameter of the planlicencia1 call below.
			AV10DiaFecFin = ((DateTime.MinValue==A1303PLiFecFin) ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1303PLiFecFin, "spa"), 1, 3));
			// An end date after the employee's leaving date is an error only when haycargoactivo
			// returns false. A81FunId is passed by ref, so that call may change it before
			// planlicencia1 and ctrllimitefun use it.
			if ( DateTimeUtil.ResetTime ( A1303PLiFecFin ) > DateTimeUtil.ResetTime ( A151FunFecBaja ) && ! (DateTime.MinValue==A1303PLiFecFin) && ! (DateTime.MinValue==A151FunFecBaja) )
			{
				if ( ! new haycargoactivo(context).executeUdp( ref  A81FunId) )
				{
					GX_msglist.addItem("-Fecha fin- no puede ser posterior a la fecha de egreso del funcionario", 1, "PLIFECFIN");
					AnyError = 1;
					GX_FocusControl = edtPLiFecFin_Internalname;
				}
			}
			// Allows end dates up to the year after AV17anio: one year later passes, two years
			// later fails.
			if ( ! (DateTime.MinValue==A1303PLiFecFin) && DateTimeUtil.Year( A1303PLiFecFin) > AV17anio + 1 )
			{
				GX_msglist.addItem("Año incorrecto para -Fecha fin-", 1, "PLIFECFIN");
				AnyError = 1;
				GX_FocusControl = edtPLiFecFin_Internalname;
			}
			new planlicencia1(context ).execute(  "FEC-FIN",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
			// ctrllimitefun runs only when AV23supervisa is "N", and it uses the dates as
			// planlicencia1 left them.
			if ( StringUtil.StrCmp(AV23supervisa, "N") == 0 )
			{
				new ctrllimitefun(context ).execute(  A81FunId,  A82FunAL,  A1302PLiFecInic,  A1303PLiFecFin,  AV31FunAId, out  AV30RetN, out  AV29retMsg) ;
			}
			// Repeats the AV23supervisa test because AV30RetN keeps its previous value when
			// ctrllimitefun is skipped; without the test, a stale non-zero code could raise an
			// error.
			if ( AV30RetN != 0 && StringUtil.StrCmp(AV23supervisa, "N") == 0 )
			{
				GX_msglist.addItem(AV29retMsg, 1, "PLIFECFIN");
				AnyError = 1;
				GX_FocusControl = edtPLiFecFin_Internalname;
			}
			dynload_actions( ) ;
			AssignAttri("", false, "A1301PLiDias", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ".", "")));
			AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
			AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
			AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
			AssignAttri("", false, "AV9DiaFecInicio", StringUtil.RTrim( AV9DiaFecInicio));
			AssignAttri("", false, "AV10DiaFecFin", StringUtil.RTrim( AV10DiaFecFin));
			AssignAttri("", false, "AV11DiaFecReintegro", StringUtil.RTrim( AV11DiaFecReintegro));
			AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7diasFaltantes), 4, 0, ".", "")));
			// The limit result code and message go to the page as well, formatted as a whole
			// number of up to two digits.
			AssignAttri("", false, "AV30RetN", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV30RetN), 2, 0, ".", "")));
			AssignAttri("", false, "AV29retMsg", StringUtil.RTrim( AV29retMsg));
		}

		/// <summary>
		/// Return-date handler: checks the date range and year, requires at least one of the three
		/// dates, recomputes in "FEC-REINT" mode, then may run a period total check.
		/// </summary>
		public void Valid_Plifecrein( )
		{
			n1397TLicFecHas = false;
			n1396TLicFecDes = false;
			n1398TLicMaxDia = false;
			n1301PLiDias = false;
			n1305PLiEstado = false;
			A1305PLiEstado = cmbPLiEstado.CurrentValue;
			n1305PLiEstado = false;
			n1349PLiCantDia = false;
			n1311TLicFecFin = false;
			n1300TLicId = false;
			A1300TLicId = cmbTLicId.CurrentValue;
			n1300TLicId = false;
			n82FunAL = false;
			n81FunId = false;
			n1304PLiFecRein = false;
			n1302PLiFecInic = false;
			n1303PLiFecFin = false;
			if ( ! ( DateTime.MinValue == A1304PLiFecRein ) && ! ( DateTimeUtil.ResetTime ( A1304PLiFecRein ) >= DateTimeUtil.ResetTime(context.localUtil.YMDToD( 1753, 1, 1)) ) )
			{
				GX_msglist.addItem("Campo Fecha reintegro fuera de rango", "OutOfRange", 1, "PLIFECREIN");
				AnyError = 1;
				GX_FocusControl = edtPLiFecRein_Internalname;
			}
			// The three-letter weekday label for the return date, overwritten again by the
			// planlicencia1 call below.
			AV11DiaFecReintegro = ((DateTime.MinValue==A1304PLiFecRein) ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1304PLiFecRein, "spa"), 1, 3));
			if ( ! (DateTime.MinValue==A1304PLiFecRein) && DateTimeUtil.Year( A1304PLiFecRein) > AV17anio + 1 )
			{
				GX_msglist.addItem("Año incorrecto para -Fecha reintegro-", 1, "PLIFECREIN");
				AnyError = 1;
				GX_FocusControl = edtPLiFecRein_Internalname;
			}
			// This error appears only when start, end and return dates are all empty; any single
			// date is enough to continue.
			if ( ( DateTime.MinValue==A1302PLiFecInic ) && ( DateTime.MinValue==A1303PLiFecFin ) && ( DateTime.MinValue==A1304PLiFecRein ) )
			{
				GX_msglist.addItem("Falta indicar alguna de las fechas", 1, "PLIFECREIN");
				AnyError = 1;
				GX_FocusControl = edtPLiFecRein_Internalname;
			}
			// Called even when all three dates are empty, right after that error is added.
			new planlicencia1(context ).execute(  "FEC-REINT",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
			if ( (StringUtil.StrCmp(AV23supervisa, "N")==0) )
			{
				// The period check needs both window bounds A1396TLicFecDes and A1397TLicFecHas to
				// be set.
				if ( ! (DateTime.MinValue==A1396TLicFecDes) && ! (DateTime.MinValue==A1397TLicFecHas) )
				{
					// Overlap test: the licence starts on or before the window end and ends on or
					// after the window start. A licence that ends the day the window opens still
					// counts as overlapping.
					if ( DateTimeUtil.ResetTime ( A1302PLiFecInic ) <= DateTimeUtil.ResetTime ( A1397TLicFecHas ) && DateTimeUtil.ResetTime ( A1303PLiFecFin ) >= DateTimeUtil.ResetTime ( A1396TLicFecDes ) )
					{
						// Passes AV12PLiCorrel, not A1299PLiCorrel as the other calls do, and the
						// recomputed days and dates; AV29retMsg is an out parameter, so it is
						// always replaced when this call runs.
						new calculatotaldiasperiodo(context ).execute(  A81FunId,  A82FunAL,  AV12PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  A1302PLiFecInic,  A1303PLiFecFin,  A1398TLicMaxDia,  A1396TLicFecDes,  A1397TLicFecHas,  A1301PLiDias, out  AV29retMsg) ;
					}
				}
			}
			if ( (StringUtil.StrCmp(AV23supervisa, "N")==0) )
			{
				if ( ! (DateTime.MinValue==A1396TLicFecDes) && ! (DateTime.MinValue==A1397TLicFecHas) )
				{
					// Uses the same guards as the call above plus a non-empty message, so a
					// message left by an earlier handler is not shown when the call was skipped.
					if ( DateTimeUtil.ResetTime ( A1302PLiFecInic ) <= DateTimeUtil.ResetTime ( A1397TLicFecHas ) && DateTimeUtil.ResetTime ( A1303PLiFecFin ) >= DateTimeUtil.ResetTime ( A1396TLicFecDes ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV29retMsg)) )
					{
						GX_msglist.addItem(AV29retMsg, 1, "PLIFECREIN");
						AnyError = 1;
						GX_FocusControl = edtPLiFecRein_Internalname;
					}
				}
			}
			dynload_actions( ) ;
			AssignAttri("", false, "A1301PLiDias", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ".", "")));
			AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
			AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
			AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
			AssignAttri("", false, "AV9DiaFecInicio", StringUtil.RTrim( AV9DiaFecInicio));
			AssignAttri("", false, "AV10DiaFecFin", StringUtil.RTrim( AV10DiaFecFin));
			AssignAttri("", false, "AV11DiaFecReintegro", StringUtil.RTrim( AV11DiaFecReintegro));
			AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7diasFaltantes), 4, 0, ".", "")));
			AssignAttri("", false, "AV29retMsg", StringUtil.RTrim( AV29retMsg));
		}

		/// <summary>
		/// State handler: sets a default or adjusted state, then decides which observation and
		/// date/day inputs are editable from the state, AV23supervisa, AV28puedeModificarSolicitud
		/// and the form mode.
		/// </summary>
		public void Valid_Pliestado( )
		{
			n1305PLiEstado = false;
			A1305PLiEstado = cmbPLiEstado.CurrentValue;
			n1305PLiEstado = false;
			// Writes the value back to the combo at once, so the combo matches the attribute even
			// when neither branch below changes it.
			cmbPLiEstado.CurrentValue = A1305PLiEstado;
			n1313TLicReqAce = false;
			// On insert with an empty state and Gx_BScreen 0, the state becomes
			// AV25PLiEstadoDefault. Otherwise a state of "N" becomes "SO" when AV23supervisa is
			// "N".
			if ( ( IsIns( )) && ( StringUtil.StrCmp(StringUtil.RTrim( A1305PLiEstado), "") == 0 ) && ( Gx_BScreen == 0 ) )
			{
				A1305PLiEstado = AV25PLiEstadoDefault;
				n1305PLiEstado = false;
				cmbPLiEstado.CurrentValue = A1305PLiEstado;
			}
			else
			{
				if ( ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) && ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) )
				{
					A1305PLiEstado = "SO";
					n1305PLiEstado = false;
					cmbPLiEstado.CurrentValue = A1305PLiEstado;
				}
			}
			// The employee observation is editable only for states "SO" or "N". On top of that,
			// the form must either be in insert mode or the user must not be the case where
			// AV23supervisa is "N" with AV28puedeModificarSolicitud 0. Example: state "SO",
			// update, supervisa "N", flag 0 disables it; the same values on insert enable it.
			if ( ! ( ( (StringUtil.StrCmp(A1305PLiEstado, "SO")==0) || (StringUtil.StrCmp(A1305PLiEstado, "N")==0) ) && ( ! ( (StringUtil.StrCmp(AV23supervisa, "N")==0) && (AV28puedeModificarSolicitud == 0) ) || !(IsUpd() || IsDlt()) ) ) )
			{
				edtPLiObsFun_Enabled = 0;
			}
			else
			{
				edtPLiObsFun_Enabled = 1;
			}
			// && binds tighter than ||, so the field is disabled whenever AV23supervisa is "N".
			// With "S" it is disabled for states other than "N" and "SO". For any other
			// AV23supervisa value it stays editable.
			if ( (StringUtil.StrCmp(AV23supervisa, "N")==0) || (StringUtil.StrCmp(AV23supervisa, "S")==0) && ( StringUtil.StrCmp(A1305PLiEstado, "N") != 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "SO") != 0 ) )
			{
				edtPLiObsSupe_Enabled = 0;
			}
			else
			{
				edtPLiObsSupe_Enabled = 1;
			}
			// Outside states "SO" or "N", the field is editable only when AV23supervisa is not
			// "N". Inside, it is disabled in two cases: AV23supervisa is "N", the flag is 0 and
			// the form is updating or deleting; or AV23supervisa is "S" and the state is neither
			// "N" nor "SO". The same rule is repeated for days, end date and return date, so any
			// change must be made in all four.
			if ( (StringUtil.StrCmp(A1305PLiEstado, "SO")==0) || (StringUtil.StrCmp(A1305PLiEstado, "N")==0) || (StringUtil.StrCmp(AV23supervisa, "N")!=0) )
			{
				if ( ! ( (StringUtil.StrCmp(AV23supervisa, "N")!=0) || (AV28puedeModificarSolicitud != 0) || !(IsUpd() || IsDlt()) ) || ! ( (StringUtil.StrCmp(AV23supervisa, "S")!=0) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 || StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) )
				{
					edtPLiFecInic_Enabled = 0;
				}
				else
				{
					edtPLiFecInic_Enabled = 1;
				}
			}
			else
			{
				edtPLiFecInic_Enabled = 0;
			}
			if ( (StringUtil.StrCmp(A1305PLiEstado, "SO")==0) || (StringUtil.StrCmp(A1305PLiEstado, "N")==0) || (StringUtil.StrCmp(AV23supervisa, "N")!=0) )
			{
				if ( ! ( (StringUtil.StrCmp(AV23supervisa, "N")!=0) || (AV28puedeModificarSolicitud != 0) || !(IsUpd() || IsDlt()) ) || ! ( (StringUtil.StrCmp(AV23supervisa, "S")!=0) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 || StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) )
				{
					edtPLiDias_Enabled = 0;
				}
				else
				{
					edtPLiDias_Enabled = 1;
				}
			}
			else
			{
				edtPLiDias_Enabled = 0;
			}
			if ( (StringUtil.StrCmp(A1305PLiEstado, "SO")==0) || (StringUtil.StrCmp(A1305PLiEstado, "N")==0) || (StringUtil.StrCmp(AV23supervisa, "N")!=0) )
			{
				if ( ! ( (StringUtil.StrCmp(AV23supervisa, "N")!=0) || (AV28puedeModificarSolicitud != 0) || !(IsUpd() || IsDlt()) ) || ! ( (StringUtil.StrCmp(AV23supervisa, "S")!=0) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 || StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) )
				{
					edtPLiFecFin_Enabled = 0;
				}
				else
				{
					edtPLiFecFin_Enabled = 1;
				}
			}
			else
			{
				edtPLiFecFin_Enabled = 0;
			}
			if ( (StringUtil.StrCmp(A1305PLiEstado, "SO")==0) || (StringUtil.StrCmp(A1305PLiEstado, "N")==0) || (StringUtil.StrCmp(AV23supervisa, "N")!=0) )
			{
				if ( ! ( (StringUtil.StrCmp(AV23supervisa, "N")!=0) || (AV28puedeModificarSolicitud != 0) || !(IsUpd() || IsDlt()) ) || ! ( (StringUtil.StrCmp(AV23supervisa, "S")!=0) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 || StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) )
				{
					edtPLiFecRein_Enabled = 0;
				}
				else
				{
					edtPLiFecRein_Enabled = 1;
				}
			}
			else
			{
				edtPLiFecRein_Enabled = 0;
			}
			dynload_actions( ) ;
			// When the combo has items, getValidValue maps the state to a value the combo accepts
			// before it is sent.
			if ( cmbPLiEstado.ItemCount > 0 )
			{
				A1305PLiEstado = cmbPLiEstado.getValidValue(A1305PLiEstado);
				n1305PLiEstado = false;
				cmbPLiEstado.CurrentValue = A1305PLiEstado;
			}
			if ( context.isAjaxRequest( ) )
			{
				cmbPLiEstado.CurrentValue = StringUtil.RTrim( A1305PLiEstado);
			}
			AssignAttri("", false, "A1305PLiEstado", StringUtil.RTrim( A1305PLiEstado));
			cmbPLiEstado.CurrentValue = StringUtil.RTrim( A1305PLiEstado);
			// Sends the combo's value list and the six enabled flags, as whole-number strings, to
			// the page.
			AssignProp("", false, cmbPLiEstado_Internalname, "Values", (string)(cmbPLiEstado.ToJavascriptSource()), true);
			AssignProp("", false, edtPLiObsFun_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsFun_Enabled), 5, 0), true);
			AssignProp("", false, edtPLiObsSupe_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsSupe_Enabled), 5, 0), true);
			AssignProp("", false, edtPLiFecInic_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecInic_Enabled), 5, 0), true);
			AssignProp("", false, edtPLiDias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiDias_Enabled), 5, 0), true);
			AssignProp("", false, edtPLiFecFin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecFin_Enabled), 5, 0), true);
			AssignProp("", false, edtPLiFecRein_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecRein_Enabled), 5, 0), true);
		}

		/// <summary>
		/// Returns true for every request.
		/// </summary>
		public override bool SupportAjaxEvent( )
		{
			return true ;
		}

		/// <summary>
		/// Always returns the string "Warn".
		/// </summary>
		public override string AjaxOnSessionTimeout( )
		{
			return "Warn" ;
		}

	}
}

/*
 * Saves and removes one PlanLice row for the tplanlicencia page, and scans the rows that belong to
 * one A81FunId/A82FunAL pair. Update and delete each run a chain of hooks that stops at the first
 * one to set AnyError, then run one cursor statement keyed by A1299PLiCorrel and mark the PlanLice
 * cache entry as changed. Both end in EndLevel3I128, which commits or rolls back according to
 * AnyError. OnDeleteControls3I128 recomputes the days and dates through planlicencia1, reloads the
 * linked TLic row and decides which fields the page shows or lets the user edit. ScanStart3I128,
 * ScanNext3I128 and ScanEnd3I128 must be called in that order over cursor 15.
 */
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
	public partial class tplanlicencia : GXDataArea, System.Web.SessionState.IRequiresSessionState {
		/// <summary>
		/// Each hook runs only while AnyError is still 0, so the first failing check stops every
		/// later step. EndLevel3I128 runs only when CheckExtendedTable3I128 passed, but the
		/// extended-table cursors are closed on every path.
		/// </summary>
		protected void Update3I128 ( )
		{
			BeforeValidate3I128( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable3I128( ) ;
			}
			if ( AnyError == 0 )
			{
				// The concurrency check comes before AfterConfirm3I128 and BeforeUpdate3I128, so
				// those hooks never run on a row whose stored copy no longer matches.
				CheckOptimisticConcurrency3I128( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm3I128( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate3I128( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor T003I18 */
							pr_default.execute(12, new Object[] {n81FunId, A81FunId, n82FunAL, A82FunAL, n1305PLiEstado, A1305PLiEstado, n1306PLiAceptad, A1306PLiAceptad, n1349PLiCantDia, A1349PLiCantDia, n1346PLiFecModi, A1346PLiFecModi, n1348PLiAnioGoz, A1348PLiAnioGoz, n1301PLiDias, A1301PLiDias, n1302PLiFecInic, A1302PLiFecInic, n1303PLiFecFin, A1303PLiFecFin, n1304PLiFecRein, A1304PLiFecRein, n1307PLiObsFun, A1307PLiObsFun, n1308PLiObsSupe, A1308PLiObsSupe, n1300TLicId, A1300TLicId, A1299PLiCorrel});
							pr_default.close(12);
							// Marks the PlanLice entry as changed in the smart cache, so later
							// cached reads of that data are not served stale.
							dsDefault.SmartCacheProvider.SetUpdated("PlanLice");
							// A status of 103 is reported as a locked record and sets AnyError.
							// The else branch further down then also adds the GXM_unexp message,
							// so a lock produces both messages.
							if ( (pr_default.getStatus(12) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"PlanLice"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							// DeferredUpdate3I128 has an empty body, so AnyError at the next check
							// still holds the result of the lock test.
							DeferredUpdate3I128( ) ;
							if ( AnyError == 0 )
							{
								/* Start of After( Update) rules */
								if ( AnyError == 0 )
								{
									// After a successful write the page is always in insert,
									// update or delete mode, so nUserReturn becomes 1.
									// EndLevel3I128 sets it back to 0 if the commit path later
									// fails.
									if ( IsIns() || IsUpd() || IsDlt() )
									{
										if ( AnyError == 0 )
										{
											context.nUserReturn = 1;
										}
									}
								}
								/* End of After( Update) rules */
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
				EndLevel3I128( ) ;
			}
			CloseExtendedTableCursors3I128( ) ;
		}

		protected void DeferredUpdate3I128( )
		{
		}

		/// <summary>
		/// Follows the same order as the update: validate, concurrency check, then the hooks. The
		/// difference is that OnDeleteControls3I128 runs before AfterConfirm3I128 and only the key
		/// is sent to cursor 13.
		/// </summary>
		protected void delete( )
		{
			BeforeValidate3I128( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency3I128( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls3I128( ) ;
				AfterConfirm3I128( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete3I128( ) ;
					if ( AnyError == 0 )
					{
						/* Using cursor T003I19 */
						pr_default.execute(13, new Object[] {A1299PLiCorrel});
						pr_default.close(13);
						dsDefault.SmartCacheProvider.SetUpdated("PlanLice");
						if ( AnyError == 0 )
						{
							/* Start of After( delete) rules */
							if ( AnyError == 0 )
							{
								if ( IsIns() || IsUpd() || IsDlt() )
								{
									if ( AnyError == 0 )
									{
										context.nUserReturn = 1;
									}
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
			}
			// Gx_mode is forced to "DLT" while EndLevel3I128 runs, so that its IsIns() test fails
			// and cursor 0 gets closed. The old mode is then restored and pushed back to the page.
			// This runs even when the delete failed, so the rollback path is taken too.
			sMode128 = Gx_mode;
			Gx_mode = "DLT";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			EndLevel3I128( ) ;
			Gx_mode = sMode128;
			AssignAttri("", false, "Gx_mode", Gx_mode);
		}

		protected void OnDeleteControls3I128( )
		{
			// Everything below depends on standaloneModal() having left AnyError at 0. If it set
			// an error, no field states are recomputed.
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				// planlicencia1 is called once for each mode string, in the order "DIAS", "DIAS",
				// "FEC-INI", "FEC-FIN", "FEC-REINT". The ref arguments A1301PLiDias and the three
				// A130x dates carry each call's result into the next call. The out arguments
				// rebuild the weekday labels and AV7diasFaltantes.
				new planlicencia1(context ).execute(  "DIAS",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes ) ;
				// After each call the results are sent to the page. Day counts are formatted as
				// left-trimmed numbers with 6 digits (4 for AV7diasFaltantes) and no decimals;
				// dates use the "99/99/99" picture.
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
				AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
				AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
				AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
				new planlicencia1(context ).execute(  "DIAS",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes ) ;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
				AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
				AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
				AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
				new planlicencia1(context ).execute(  "FEC-INI",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes ) ;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
				AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
				AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
				AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
				new planlicencia1(context ).execute(  "FEC-FIN",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes ) ;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
				AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
				AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
				AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
				new planlicencia1(context ).execute(  "FEC-REINT",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes ) ;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
				AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
				AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
				AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
				/* Using cursor T003I16 */
				pr_default.execute(14, new Object[] {n1300TLicId, A1300TLicId});
				A1395TLicAddAno = T003I16_A1395TLicAddAno[0];
				n1395TLicAddAno = T003I16_n1395TLicAddAno[0];
				A1309TLicDes = T003I16_A1309TLicDes[0];
				n1309TLicDes = T003I16_n1309TLicDes[0];
				A1310TLicTipo = T003I16_A1310TLicTipo[0];
				n1310TLicTipo = T003I16_n1310TLicTipo[0];
				A1313TLicReqAce = T003I16_A1313TLicReqAce[0];
				n1313TLicReqAce = T003I16_n1313TLicReqAce[0];
				A1312TLicCantMa = T003I16_A1312TLicCantMa[0];
				n1312TLicCantMa = T003I16_n1312TLicCantMa[0];
				A1311TLicFecFin = T003I16_A1311TLicFecFin[0];
				n1311TLicFecFin = T003I16_n1311TLicFecFin[0];
				A1347TLicCantDi = T003I16_A1347TLicCantDi[0];
				n1347TLicCantDi = T003I16_n1347TLicCantDi[0];
				A1396TLicFecDes = T003I16_A1396TLicFecDes[0];
				n1396TLicFecDes = T003I16_n1396TLicFecDes[0];
				A1397TLicFecHas = T003I16_A1397TLicFecHas[0];
				n1397TLicFecHas = T003I16_n1397TLicFecHas[0];
				A1398TLicMaxDia = T003I16_A1398TLicMaxDia[0];
				n1398TLicMaxDia = T003I16_n1398TLicMaxDia[0];
				A1498TLicHMId = T003I16_A1498TLicHMId[0];
				n1498TLicHMId = T003I16_n1498TLicHMId[0];
				pr_default.close(14);
				// "S" shows the checkbox and "N" hides it. Any other value of A1313TLicReqAce
				// leaves its visibility as it was.
				if ( StringUtil.StrCmp(A1313TLicReqAce, "S") == 0 )
				{
					chkPLiAceptad.Visible = 1;
					AssignProp("", false, chkPLiAceptad_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Visible), 5, 0), true);
				}
				else if ( StringUtil.StrCmp(A1313TLicReqAce, "N") == 0 )
				{
					chkPLiAceptad.Visible = 0;
					AssignProp("", false, chkPLiAceptad_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Visible), 5, 0), true);
				}
				// The days table is hidden only when all three hold: type is not "LA",
				// A1312TLicCantMa is 0 and A1347TLicCantDi is false. For example, type "LA" with
				// the other two at 0/false still shows it, with value 1.
				divTabledias_Visible = ((StringUtil.StrCmp(A1310TLicTipo, "LA")!=0) && (A1312TLicCantMa==0) && (!A1347TLicCantDi) ? 0 : 1);
				AssignProp("", false, divTabledias_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTabledias_Visible), 5, 0), true);
				// The two branches are exact complements, so AV8diasGenerados is always set. It is
				// computed by planlicdiasgenerados unless A1347TLicCantDi is true and
				// A1349PLiCantDia is nonzero; in that case the stored count is used. For example,
				// CantDi true with CantDia 5 gives 5.
				if ( ! ( A1347TLicCantDi ) || ( A1349PLiCantDia == 0 ) )
				{
					GXt_int19 = AV8diasGenerados;
					// The out value arrives in GXt_int19 and is then copied into AV8diasGenerados.
					new planlicdiasgenerados(context ).execute(  A81FunId,  A82FunAL,  A1300TLicId,  AV17anio,  1,  AV26fechaCierre, out  GXt_int19) ;
					AV8diasGenerados = GXt_int19;
					AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
				}
				else if ( ( A1347TLicCantDi ) && ( A1349PLiCantDia != 0 ) )
				{
					AV8diasGenerados = A1349PLiCantDia;
					AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
				}
				// Each label is a three-character slice, starting at position 1, of the weekday
				// name that CDow gives for language "spa". An empty date (DateTime.MinValue) gives
				// "".
				AV9DiaFecInicio = ((DateTime.MinValue==A1302PLiFecInic) ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1302PLiFecInic, "spa"), 1, 3));
				AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
				AV10DiaFecFin = ((DateTime.MinValue==A1303PLiFecFin) ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1303PLiFecFin, "spa"), 1, 3));
				AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
				AV11DiaFecReintegro = ((DateTime.MinValue==A1304PLiFecRein) ? "" : StringUtil.Substring( DateTimeUtil.CDow( A1304PLiFecRein, "spa"), 1, 3));
				AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
				// The observations field is enabled only when all three clauses hold. Worked case:
				// estado "SO" with AV23supervisa "S" passes the first two clauses, and the third
				// passes because supervisa is not "N", so the field is enabled. With supervisa
				// "N", AV28puedeModificarSolicitud 0 and update mode, the third clause fails and
				// the field is disabled.
				if ( ! ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) || ( AV28puedeModificarSolicitud != 0 ) || ! ( IsUpd() || IsDlt() ) ) ) )
				{
					edtPLiObsFun_Enabled = 0;
					AssignProp("", false, edtPLiObsFun_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsFun_Enabled), 5, 0), true);
				}
				else
				{
					edtPLiObsFun_Enabled = 1;
					AssignProp("", false, edtPLiObsFun_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsFun_Enabled), 5, 0), true);
				}
				// && binds tighter than ||, so this reads: supervisa is "N", or (supervisa is "S"
				// and estado is neither "N" nor "SO"). For example, supervisa "S" with estado "CO"
				// disables the field, while estado "SO" enables it. Any other supervisa value
				// enables it.
				if ( ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) || ( StringUtil.StrCmp(AV23supervisa, "S") == 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "N") != 0 ) && ( StringUtil.StrCmp(A1305PLiEstado, "SO") != 0 ) )
				{
					edtPLiObsSupe_Enabled = 0;
					AssignProp("", false, edtPLiObsSupe_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsSupe_Enabled), 5, 0), true);
				}
				else
				{
					edtPLiObsSupe_Enabled = 1;
					AssignProp("", false, edtPLiObsSupe_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsSupe_Enabled), 5, 0), true);
				}
				// This same three-clause test is repeated for PLiFecInic, PLiDias, PLiFecFin and
				// PLiFecRein, so those four fields are always enabled or disabled together. For
				// example, supervisa "N" with estado "CO" fails the first clause and disables all
				// four.
				if ( ! ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) || ( AV28puedeModificarSolicitud != 0 ) || ! ( IsUpd() || IsDlt() ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) ) )
				{
					edtPLiFecInic_Enabled = 0;
					AssignProp("", false, edtPLiFecInic_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecInic_Enabled), 5, 0), true);
				}
				else
				{
					edtPLiFecInic_Enabled = 1;
					AssignProp("", false, edtPLiFecInic_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecInic_Enabled), 5, 0), true);
				}
				if ( ! ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) || ( AV28puedeModificarSolicitud != 0 ) || ! ( IsUpd() || IsDlt() ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) ) )
				{
					edtPLiDias_Enabled = 0;
					AssignProp("", false, edtPLiDias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiDias_Enabled), 5, 0), true);
				}
				else
				{
					edtPLiDias_Enabled = 1;
					AssignProp("", false, edtPLiDias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiDias_Enabled), 5, 0), true);
				}
				if ( ! ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) || ( AV28puedeModificarSolicitud != 0 ) || ! ( IsUpd() || IsDlt() ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) ) )
				{
					edtPLiFecFin_Enabled = 0;
					AssignProp("", false, edtPLiFecFin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecFin_Enabled), 5, 0), true);
				}
				else
				{
					edtPLiFecFin_Enabled = 1;
					AssignProp("", false, edtPLiFecFin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecFin_Enabled), 5, 0), true);
				}
				if ( ! ( ( ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) || ( AV28puedeModificarSolicitud != 0 ) || ! ( IsUpd() || IsDlt() ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "N") == 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 ) ) ) )
				{
					edtPLiFecRein_Enabled = 0;
					AssignProp("", false, edtPLiFecRein_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecRein_Enabled), 5, 0), true);
				}
				else
				{
					edtPLiFecRein_Enabled = 1;
					AssignProp("", false, edtPLiFecRein_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecRein_Enabled), 5, 0), true);
				}
				// The checkbox is enabled only when A1313TLicReqAce is "S" and estado is "CO", and
				// one more condition holds. Either supervisa is "S", or supervisa is "N" with
				// A1306PLiAceptad "N" and the final clause not blocking. Worked case: supervisa
				// "N", puede 0, update mode matches the final clause, so the checkbox stays
				// disabled.
				if ( ( ( StringUtil.StrCmp(AV23supervisa, "N") != 0 ) || ( StringUtil.StrCmp(A1313TLicReqAce, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "CO") != 0 ) || ( StringUtil.StrCmp(A1306PLiAceptad, "N") != 0 ) ) && ( ( StringUtil.StrCmp(AV23supervisa, "S") != 0 ) || ( StringUtil.StrCmp(A1313TLicReqAce, "S") != 0 ) || ( StringUtil.StrCmp(A1305PLiEstado, "CO") != 0 ) ) || ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ( AV28puedeModificarSolicitud == 0 ) && ( IsUpd() || IsDlt() ) )
				{
					chkPLiAceptad.Enabled = 0;
					AssignProp("", false, chkPLiAceptad_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Enabled), 5, 0), true);
				}
				else
				{
					chkPLiAceptad.Enabled = 1;
					AssignProp("", false, chkPLiAceptad_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Enabled), 5, 0), true);
				}
				// An empty modification date hides its field. Nothing here makes that field
				// visible again when a date is present.
				if ( (DateTime.MinValue==A1346PLiFecModi) )
				{
					edtPLiFecModi_Visible = 0;
					AssignProp("", false, edtPLiFecModi_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtPLiFecModi_Visible), 5, 0), true);
				}
			}
		}

		/// <summary>
		/// Closes cursor 0 except in insert mode. It then commits when AnyError is still 0 after
		/// BeforeComplete3I128, and otherwise rolls back. Cursors 1 and 14 are closed on both paths
		/// before the data stores are touched.
		/// </summary>
		protected void EndLevel3I128( )
		{
			if ( ! IsIns() )
			{
				pr_default.close(0);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete3I128( ) ;
			}
			if ( AnyError == 0 )
			{
				pr_default.close(1);
				pr_default.close(14);
				// trnEnded is set to 1 only on the commit path. ConfirmValues3I0 runs only if the
				// commit itself left AnyError at 0.
				context.CommitDataStores("tplanlicencia",pr_default);
				if ( AnyError == 0 )
				{
					ConfirmValues3I0( ) ;
				}
				trnEnded = 1;
			}
			else
			{
				pr_default.close(1);
				pr_default.close(14);
				context.RollbackDataStores("tplanlicencia",pr_default);
			}
			IsModified = 0;
			if ( AnyError != 0 )
			{
				// On failure the redirect target is cleared and nUserReturn is set to 0,
				// overriding the 1 that the After rules set in update or delete.
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 15 filtered by A81FunId and A82FunAL, both with their null flags. A status
		/// other than 101 counts as a row: RcdFound128 becomes 1 and A1299PLiCorrel takes that
		/// row's key.
		/// </summary>
		public void ScanStart3I128( )
		{
			/* Using cursor T003I17 */
			pr_default.execute(15, new Object[] {n81FunId, A81FunId, n82FunAL, A82FunAL});
			RcdFound128 = 0;
			if ( (pr_default.getStatus(15) != 101) )
			{
				RcdFound128 = 1;
				A1299PLiCorrel = T003I17_A1299PLiCorrel[0];
			}
		}

		/// <summary>
		/// Callers keep calling this while RcdFound128 is 1. When the status reaches 101,
		/// RcdFound128 drops to 0 and A1299PLiCorrel keeps the last key that was read.
		/// </summary>
		protected void ScanNext3I128( )
		{
			pr_default.readNext(15);
			RcdFound128 = 0;
			if ( (pr_default.getStatus(15) != 101) )
			{
				RcdFound128 = 1;
				A1299PLiCorrel = T003I17_A1299PLiCorrel[0];
			}
		}

		/// <summary>
		/// Must follow the scan so that cursor 15 is released even when the loop stops early.
		/// </summary>
		protected void ScanEnd3I128( )
		{
			pr_default.close(15);
		}
	}
}

/*
 * Runs record-level work for a web form over the PlanLice table, using numbered cursors on
 * pr_default. It looks up rows by A1299PLiCorrel and moves to neighbouring rows of the same
 * A81FunId and A82FunAL pair. It also drives the confirm, delete and insert flows. Read values are
 * copied into A fields and pushed to the client with AssignAttri, while Z fields keep what was
 * last read so CheckOptimisticConcurrency3I128 can compare them with the stored row before
 * writing. Errors set AnyError to 1 and add a GX_msglist message, and each later step runs only
 * while AnyError stays 0.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public partial class tplanlicencia : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Releases cursor 4. Insert3I128 calls this at its very end, whether or not the insert
		/// went through.
		/// </summary>
		protected void CloseExtendedTableCursors3I128()
		{
			pr_default.close(4);
		}
		protected void enableDisable()
		{
		}
		/// <summary>
		/// Answers a client lookup on A1300TLicId using cursor 7 and writes the related fields into
		/// the response as an array of quoted strings. A blank id that finds no row raises no
		/// error. A non-blank id that finds none adds a ForeignKeyNotFound message and moves focus
		/// to the combo.
		/// </summary>
		protected void gxLoad_68( string A1300TLicId )
		{
			/* Using cursor T003I9 */
			pr_default.execute(7, new Object[] {n1300TLicId, A1300TLicId});
			// A cursor status of 101 means the query returned no row; the rest of this code treats
			// it the same way.
			if ( (pr_default.getStatus(7) == 101) )
			{
				if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A1300TLicId)) ) )
				{
					GX_msglist.addItem("No existe ''.", "ForeignKeyNotFound", 1, "TLICID");
					AnyError = 1;
					GX_FocusControl = cmbTLicId_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
			}
			// These copies from the cursor buffers run whether or not a row was found.
			A1395TLicAddAno = T003I9_A1395TLicAddAno[0] ;
			n1395TLicAddAno = T003I9_n1395TLicAddAno[0] ;
			A1309TLicDes = T003I9_A1309TLicDes[0] ;
			n1309TLicDes = T003I9_n1309TLicDes[0] ;
			A1310TLicTipo = T003I9_A1310TLicTipo[0] ;
			n1310TLicTipo = T003I9_n1310TLicTipo[0] ;
			A1313TLicReqAce = T003I9_A1313TLicReqAce[0] ;
			n1313TLicReqAce = T003I9_n1313TLicReqAce[0] ;
			A1312TLicCantMa = T003I9_A1312TLicCantMa[0] ;
			n1312TLicCantMa = T003I9_n1312TLicCantMa[0] ;
			A1311TLicFecFin = T003I9_A1311TLicFecFin[0] ;
			n1311TLicFecFin = T003I9_n1311TLicFecFin[0] ;
			A1347TLicCantDi = T003I9_A1347TLicCantDi[0] ;
			n1347TLicCantDi = T003I9_n1347TLicCantDi[0] ;
			A1396TLicFecDes = T003I9_A1396TLicFecDes[0] ;
			n1396TLicFecDes = T003I9_n1396TLicFecDes[0] ;
			A1397TLicFecHas = T003I9_A1397TLicFecHas[0] ;
			n1397TLicFecHas = T003I9_n1397TLicFecHas[0] ;
			A1398TLicMaxDia = T003I9_A1398TLicMaxDia[0] ;
			n1398TLicMaxDia = T003I9_n1398TLicMaxDia[0] ;
			A1498TLicHMId = T003I9_A1498TLicHMId[0] ;
			n1498TLicHMId = T003I9_n1498TLicHMId[0] ;
			// The description just read is kept as the old value, and its null flag is cleared so
			// the field counts as set.
			O1309TLicDes = A1309TLicDes;
			n1309TLicDes = false;
			AssignAttri("", false, "A1309TLicDes", A1309TLicDes);
			// The body is [["v1",...,"v11"]] when a row was found, or [["v1",...,"v11"],101] when
			// none was, so the client can tell the cases apart by the trailing 101.
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.BoolToStr( A1395TLicAddAno))+"\"");
			AddString( ",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A1309TLicDes))+"\"");
			AddString( ",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A1310TLicTipo))+"\"");
			AddString( ",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A1313TLicReqAce))+"\"");
			AddString( ",");
			// Numbers go through NToC with a fixed width and no decimals, then get left-trimmed.
			// For example, 5 at width 3 becomes "  5" and then "5".
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A1312TLicCantMa), 3, 0, ".", "")))+"\"");
			AddString( ",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A1311TLicFecFin))+"\"");
			AddString( ",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.BoolToStr( A1347TLicCantDi))+"\"");
			AddString( ",");
			// Dates use the "99/99/99" picture, two digits per part.
			AddString( "\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1396TLicFecDes, "99/99/99"))+"\"");
			AddString( ",");
			AddString( "\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1397TLicFecHas, "99/99/99"))+"\"");
			AddString( ",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A1398TLicMaxDia), 4, 0, ".", "")))+"\"");
			AddString( ",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A1498TLicHMId), 4, 0, ".", "")))+"\"");
			AddString( "]");
			if ( (pr_default.getStatus(7) == 101) )
			{
				AddString( ",");
				AddString( "101");
			}
			AddString( "]");
			pr_default.close(7);
		}
		/// <summary>
		/// Only tests whether a row with the current A1299PLiCorrel exists, through cursor 8, and
		/// sets RcdFound128 to 1 or 0. It loads no field values.
		/// </summary>
		protected void GetKey3I128( )
		{
			/* Using cursor T003I10 */
			pr_default.execute(8, new Object[] {A1299PLiCorrel});
			if ( (pr_default.getStatus(8) != 101) )
			{
				RcdFound128 = 1;
			}
			else
			{
				RcdFound128 = 0;
			}
			pr_default.close(8);
		}
		/// <summary>
		/// Reads the row for A1299PLiCorrel through cursor 1. The row is accepted only if its
		/// A81FunId and A82FunAL equal the current ones, so a key owned by another pair is handled
		/// as not found.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor T003I3 */
			pr_default.execute(1, new Object[] {A1299PLiCorrel});
			if ( (pr_default.getStatus(1) != 101) && ( T003I3_A81FunId[0] == A81FunId ) && ( T003I3_A82FunAL[0] == A82FunAL ) )
			{
				ZM3I128( 65) ;
				RcdFound128 = 1;
				A1299PLiCorrel = T003I3_A1299PLiCorrel[0] ;
				A1305PLiEstado = T003I3_A1305PLiEstado[0] ;
				n1305PLiEstado = T003I3_n1305PLiEstado[0] ;
				AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
				A1306PLiAceptad = T003I3_A1306PLiAceptad[0] ;
				n1306PLiAceptad = T003I3_n1306PLiAceptad[0] ;
				AssignAttri("", false, "A1306PLiAceptad", A1306PLiAceptad);
				A1349PLiCantDia = T003I3_A1349PLiCantDia[0] ;
				n1349PLiCantDia = T003I3_n1349PLiCantDia[0] ;
				A1346PLiFecModi = T003I3_A1346PLiFecModi[0] ;
				n1346PLiFecModi = T003I3_n1346PLiFecModi[0] ;
				// PLiFecModi is sent as date-time text with "/" between date parts and ":" between
				// time parts.
				AssignAttri("", false, "A1346PLiFecModi", context.localUtil.TToC( A1346PLiFecModi, 8, 5, 0, 3, "/", ":", " "));
				A1348PLiAnioGoz = T003I3_A1348PLiAnioGoz[0] ;
				n1348PLiAnioGoz = T003I3_n1348PLiAnioGoz[0] ;
				A1301PLiDias = T003I3_A1301PLiDias[0] ;
				n1301PLiDias = T003I3_n1301PLiDias[0] ;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				A1302PLiFecInic = T003I3_A1302PLiFecInic[0] ;
				n1302PLiFecInic = T003I3_n1302PLiFecInic[0] ;
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				A1303PLiFecFin = T003I3_A1303PLiFecFin[0] ;
				n1303PLiFecFin = T003I3_n1303PLiFecFin[0] ;
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				A1304PLiFecRein = T003I3_A1304PLiFecRein[0] ;
				n1304PLiFecRein = T003I3_n1304PLiFecRein[0] ;
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				A1307PLiObsFun = T003I3_A1307PLiObsFun[0] ;
				n1307PLiObsFun = T003I3_n1307PLiObsFun[0] ;
				AssignAttri("", false, "A1307PLiObsFun", A1307PLiObsFun);
				A1308PLiObsSupe = T003I3_A1308PLiObsSupe[0] ;
				n1308PLiObsSupe = T003I3_n1308PLiObsSupe[0] ;
				AssignAttri("", false, "A1308PLiObsSupe", A1308PLiObsSupe);
				A1300TLicId = T003I3_A1300TLicId[0] ;
				n1300TLicId = T003I3_n1300TLicId[0] ;
				AssignAttri("", false, "A1300TLicId", A1300TLicId);
				// Each freshly read value becomes its O field, and its null flag is cleared. After
				// a load these fields therefore count as non-null even if the row held nulls.
				O1301PLiDias = A1301PLiDias;
				n1301PLiDias = false;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				O1302PLiFecInic = A1302PLiFecInic;
				n1302PLiFecInic = false;
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				O1303PLiFecFin = A1303PLiFecFin;
				n1303PLiFecFin = false;
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				O1304PLiFecRein = A1304PLiFecRein;
				n1304PLiFecRein = false;
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				O1305PLiEstado = A1305PLiEstado;
				n1305PLiEstado = false;
				AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
				O1306PLiAceptad = A1306PLiAceptad;
				n1306PLiAceptad = false;
				AssignAttri("", false, "A1306PLiAceptad", A1306PLiAceptad);
				O1307PLiObsFun = A1307PLiObsFun;
				n1307PLiObsFun = false;
				AssignAttri("", false, "A1307PLiObsFun", A1307PLiObsFun);
				O1308PLiObsSupe = A1308PLiObsSupe;
				n1308PLiObsSupe = false;
				AssignAttri("", false, "A1308PLiObsSupe", A1308PLiObsSupe);
				// Z1299PLiCorrel records the key that was read. btn_enter and btn_delete compare
				// A1299PLiCorrel with it to detect a key edited since the load.
				Z1299PLiCorrel = A1299PLiCorrel;
				// The mode is switched to DSP around Load3I128 and then restored, so the load runs
				// in display mode without changing the caller's mode.
				sMode128 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				Load3I128( ) ;
				// If the load reports an error, the row is dropped: the found flag is reset and
				// the non-key fields are reinitialised.
				if ( AnyError == 1 )
				{
					RcdFound128 = 0;
					InitializeNonKey3I128( ) ;
				}
				Gx_mode = sMode128;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				// When no row is found, the non-key fields are cleared and standaloneModal runs
				// under DSP. The caller's mode is put back afterwards.
				RcdFound128 = 0;
				InitializeNonKey3I128( ) ;
				sMode128 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal( ) ;
				Gx_mode = sMode128;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			pr_default.close(1);
		}
		/// <summary>
		/// The outcome is left to getByPrimaryKey, which sets RcdFound128 again after GetKey3I128
		/// has set it.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey3I128( ) ;
			if ( RcdFound128 == 0 )
			{
			}
			else
			{
			}
			getByPrimaryKey( ) ;
		}
		/// <summary>
		/// Finds the next key for the same A81FunId and A82FunAL pair. Cursor 9 is read forward
		/// past rows whose A1299PLiCorrel is below the current key, and a following row with a
		/// larger key becomes the new key. For example, with rows 3 and 8 and a current key of 5,
		/// row 3 is skipped and 8 is taken.
		/// </summary>
		protected void move_next( )
		{
			RcdFound128 = 0;
			/* Using cursor T003I11 */
			pr_default.execute(9, new Object[] {A1299PLiCorrel, n81FunId, A81FunId, n82FunAL, A82FunAL});
			if ( (pr_default.getStatus(9) != 101) )
			{
				// The loop stops at end of data, at a key not below the current one, or at a row
				// of another pair.
				while ( (pr_default.getStatus(9) != 101) && ( ( T003I11_A1299PLiCorrel[0] < A1299PLiCorrel ) ) && ( ( T003I11_A81FunId[0] == A81FunId ) ) && ( ( T003I11_A82FunAL[0] == A82FunAL ) ) )
				{
					pr_default.readNext(9);
				}
				// RcdFound128 becomes 1 only for a strictly larger key of the same pair. Otherwise
				// it stays 0 and A1299PLiCorrel is left unchanged.
				if ( (pr_default.getStatus(9) != 101) && ( ( T003I11_A1299PLiCorrel[0] > A1299PLiCorrel ) ) && ( ( T003I11_A81FunId[0] == A81FunId ) ) && ( ( T003I11_A82FunAL[0] == A82FunAL ) ) )
				{
					A1299PLiCorrel = T003I11_A1299PLiCorrel[0] ;
					RcdFound128 = 1;
				}
			}
			pr_default.close(9);
		}
		/// <summary>
		/// Mirrors move_next downward. Rows with larger keys are skipped, and the first smaller key
		/// of the same pair is taken. For example, with rows 8 and 3 and a current key of 5, row 8
		/// is skipped and 3 becomes the key.
		/// </summary>
		protected void move_previous( )
		{
			RcdFound128 = 0;
			/* Using cursor T003I12 */
			pr_default.execute(10, new Object[] {A1299PLiCorrel, n81FunId, A81FunId, n82FunAL, A82FunAL});
			if ( (pr_default.getStatus(10) != 101) )
			{
				while ( (pr_default.getStatus(10) != 101) && ( ( T003I12_A1299PLiCorrel[0] > A1299PLiCorrel ) ) && ( ( T003I12_A81FunId[0] == A81FunId ) ) && ( ( T003I12_A82FunAL[0] == A82FunAL ) ) )
				{
					pr_default.readNext(10);
				}
				if ( (pr_default.getStatus(10) != 101) && ( ( T003I12_A1299PLiCorrel[0] < A1299PLiCorrel ) ) && ( ( T003I12_A81FunId[0] == A81FunId ) ) && ( ( T003I12_A82FunAL[0] == A82FunAL ) ) )
				{
					A1299PLiCorrel = T003I12_A1299PLiCorrel[0] ;
					RcdFound128 = 1;
				}
			}
			pr_default.close(10);
		}
		/// <summary>
		/// Handles the confirm action. In insert mode it inserts directly. In other modes the
		/// result depends on whether the current key exists and whether it differs from
		/// Z1299PLiCorrel.
		/// </summary>
		protected void btn_enter( )
		{
			nKeyPressed = 1;
			GetKey3I128( ) ;
			if ( IsIns( )  )
			{
				GX_FocusControl = cmbTLicId_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				Insert3I128( ) ;
				if ( AnyError == 1 )
				{
					// After a failed insert, focus is cleared rather than left on the combo.
					GX_FocusControl = "";
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
			}
			else
			{
				if ( RcdFound128 == 1 )
				{
					// The row exists, but the key was edited since the load. The old key is put
					// back and an error raised, so no update or delete reaches a different row.
					if ( A1299PLiCorrel != Z1299PLiCorrel )
					{
						A1299PLiCorrel = Z1299PLiCorrel ;
						AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( IsDlt( ) )
					{
						delete( ) ;
						AfterTrn( ) ;
						GX_FocusControl = cmbTLicId_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					}
					else
					{
						Update3I128( ) ;
						GX_FocusControl = cmbTLicId_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					}
				}
				else
				{
					// No row has this key. A key that differs from the loaded one is inserted as a
					// new row.
					if ( A1299PLiCorrel != Z1299PLiCorrel )
					{
						GX_FocusControl = cmbTLicId_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						Insert3I128( ) ;
						if ( AnyError == 1 )
						{
							GX_FocusControl = "";
							AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						}
					}
					else
					{
						// An unchanged key that no longer exists while in UPD mode means the row
						// is gone since the load, so an error is reported instead of inserting.
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
							AnyError = 1;
						}
						else
						{
							GX_FocusControl = cmbTLicId_Internalname;
							AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
							Insert3I128( ) ;
							if ( AnyError == 1 )
							{
								GX_FocusControl = "";
								AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
							}
						}
					}
				}
			}
			// AfterTrn runs after every branch above, including the error paths.
			AfterTrn( ) ;
			if ( IsIns( ) || IsUpd( ) || IsDlt( ) )
			{
				// context.nUserReturn is set only when the mode is insert, update or delete and no
				// error was raised.
				if ( AnyError == 0 )
				{
					context.nUserReturn = 1;
				}
			}
		}
		/// <summary>
		/// Deletes the loaded row, but refuses if the key was edited since the load. In that case
		/// the key is restored from Z1299PLiCorrel and an error is added.
		/// </summary>
		protected void btn_delete( )
		{
			if ( A1299PLiCorrel != Z1299PLiCorrel )
			{
				A1299PLiCorrel = Z1299PLiCorrel ;
				AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
				GX_msglist.addItem(context.GetMessage( "GXM_getbeforedlt", ""), 1, "");
				AnyError = 1;
			}
			else
			{
				delete( ) ;
				AfterTrn( ) ;
				GX_FocusControl = cmbTLicId_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			if ( AnyError != 0 )
			{
			}
		}
		/// <summary>
		/// In every mode except insert, re-reads the stored row through cursor 0 and compares it
		/// with the Z values. Status 103 gives a lock message. No row, or any differing field,
		/// gives a "was changed" message. Both set AnyError.
		/// </summary>
		protected void CheckOptimisticConcurrency3I128( )
		{
			if ( ! ( IsIns( ) ) )
			{
				/* Using cursor T003I2 */
				pr_default.execute(0, new Object[] {A1299PLiCorrel});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"PlanLice"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					// Gx_longc carries the result of each condition into the next, so a difference
					// found early makes the final test true.
					Gx_longc = false;
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z1305PLiEstado, T003I2_A1305PLiEstado[0]) != 0 ) || ( StringUtil.StrCmp(Z1306PLiAceptad, T003I2_A1306PLiAceptad[0]) != 0 ) || ( Z1349PLiCantDia != T003I2_A1349PLiCantDia[0] ) || ( Z1346PLiFecModi != T003I2_A1346PLiFecModi[0] ) || ( Z1348PLiAnioGoz != T003I2_A1348PLiAnioGoz[0] ) )
					{
						Gx_longc = true;
					}
					// Dates are compared after ResetTime on both sides, so only the day matters.
					// The same day at two different times compares equal.
					if ( Gx_longc || ( Z1301PLiDias != T003I2_A1301PLiDias[0] ) || ( DateTimeUtil.ResetTime ( Z1302PLiFecInic ) != DateTimeUtil.ResetTime ( T003I2_A1302PLiFecInic[0] ) ) || ( DateTimeUtil.ResetTime ( Z1303PLiFecFin ) != DateTimeUtil.ResetTime ( T003I2_A1303PLiFecFin[0] ) ) || ( DateTimeUtil.ResetTime ( Z1304PLiFecRein ) != DateTimeUtil.ResetTime ( T003I2_A1304PLiFecRein[0] ) ) || ( StringUtil.StrCmp(Z1307PLiObsFun, T003I2_A1307PLiObsFun[0]) != 0 ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( StringUtil.StrCmp(Z1308PLiObsSupe, T003I2_A1308PLiObsSupe[0]) != 0 ) || ( StringUtil.StrCmp(Z1300TLicId, T003I2_A1300TLicId[0]) != 0 ) )
					{
						// Each differing field is written to the log with its old and current
						// value before the error is raised.
						if ( StringUtil.StrCmp(Z1305PLiEstado, T003I2_A1305PLiEstado[0]) != 0 )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"PLiEstado");
							GXUtil.WriteLogRaw("Old: ",Z1305PLiEstado);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1305PLiEstado[0]);
						}
						if ( StringUtil.StrCmp(Z1306PLiAceptad, T003I2_A1306PLiAceptad[0]) != 0 )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"PLiAceptad");
							GXUtil.WriteLogRaw("Old: ",Z1306PLiAceptad);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1306PLiAceptad[0]);
						}
						if ( Z1349PLiCantDia != T003I2_A1349PLiCantDia[0] )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"PLiCantDia");
							GXUtil.WriteLogRaw("Old: ",Z1349PLiCantDia);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1349PLiCantDia[0]);
						}
						if ( Z1346PLiFecModi != T003I2_A1346PLiFecModi[0] )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"PLiFecModi");
							GXUtil.WriteLogRaw("Old: ",Z1346PLiFecModi);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1346PLiFecModi[0]);
						}
						if ( Z1348PLiAnioGoz != T003I2_A1348PLiAnioGoz[0] )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"PLiAnioGoz");
							GXUtil.WriteLogRaw("Old: ",Z1348PLiAnioGoz);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1348PLiAnioGoz[0]);
						}
						if ( Z1301PLiDias != T003I2_A1301PLiDias[0] )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"PLiDias");
							GXUtil.WriteLogRaw("Old: ",Z1301PLiDias);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1301PLiDias[0]);
						}
						if ( DateTimeUtil.ResetTime ( Z1302PLiFecInic ) != DateTimeUtil.ResetTime ( T003I2_A1302PLiFecInic[0] ) )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"PLiFecInic");
							GXUtil.WriteLogRaw("Old: ",Z1302PLiFecInic);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1302PLiFecInic[0]);
						}
						if ( DateTimeUtil.ResetTime ( Z1303PLiFecFin ) != DateTimeUtil.ResetTime ( T003I2_A1303PLiFecFin[0] ) )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"PLiFecFin");
							GXUtil.WriteLogRaw("Old: ",Z1303PLiFecFin);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1303PLiFecFin[0]);
						}
						if ( DateTimeUtil.ResetTime ( Z1304PLiFecRein ) != DateTimeUtil.ResetTime ( T003I2_A1304PLiFecRein[0] ) )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"PLiFecRein");
							GXUtil.WriteLogRaw("Old: ",Z1304PLiFecRein);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1304PLiFecRein[0]);
						}
						if ( StringUtil.StrCmp(Z1307PLiObsFun, T003I2_A1307PLiObsFun[0]) != 0 )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"PLiObsFun");
							GXUtil.WriteLogRaw("Old: ",Z1307PLiObsFun);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1307PLiObsFun[0]);
						}
						if ( StringUtil.StrCmp(Z1308PLiObsSupe, T003I2_A1308PLiObsSupe[0]) != 0 )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"PLiObsSupe");
							GXUtil.WriteLogRaw("Old: ",Z1308PLiObsSupe);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1308PLiObsSupe[0]);
						}
						if ( StringUtil.StrCmp(Z1300TLicId, T003I2_A1300TLicId[0]) != 0 )
						{
							GXUtil.WriteLog("tplanlicencia:[seudo value changed for attri]"+"TLicId");
							GXUtil.WriteLogRaw("Old: ",Z1300TLicId);
							GXUtil.WriteLogRaw("Current: ",T003I2_A1300TLicId[0]);
						}
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"PlanLice"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
					else
					{
					}
				}
			}
		}
		/// <summary>
		/// Runs the insert steps in order: before-validate, extended-table checks, concurrency
		/// check, after-confirm, before-insert, then the write. Each step runs only while AnyError
		/// is 0.
		/// </summary>
		protected void Insert3I128( )
		{
			BeforeValidate3I128( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable3I128( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM3I128( 0) ;
				// This check does nothing in insert mode. btn_enter also calls Insert3I128 outside
				// insert mode, and there the check does apply.
				CheckOptimisticConcurrency3I128( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm3I128( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert3I128( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor T003I13 */
							pr_default.execute(11, new Object[] {n81FunId, A81FunId, n82FunAL, A82FunAL, n1305PLiEstado, A1305PLiEstado, n1306PLiAceptad, A1306PLiAceptad, n1349PLiCantDia, A1349PLiCantDia, n1346PLiFecModi, A1346PLiFecModi, n1348PLiAnioGoz, A1348PLiAnioGoz, n1301PLiDias, A1301PLiDias, n1302PLiFecInic, A1302PLiFecInic, n1303PLiFecFin, A1303PLiFecFin, n1304PLiFecRein, A1304PLiFecRein, n1307PLiObsFun, A1307PLiObsFun, n1308PLiObsSupe, A1308PLiObsSupe, n1300TLicId, A1300TLicId});
							// The new A1299PLiCorrel is taken from the result of insert cursor 11,
							// not from the form.
							A1299PLiCorrel = T003I13_A1299PLiCorrel[0] ;
							pr_default.close(11);
							// Flags PlanLice as updated in the data store's smart cache after the
							// write.
							dsDefault.SmartCacheProvider.SetUpdated("PlanLice");
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									if ( IsIns( ) || IsUpd( ) || IsDlt( ) )
									{
										if ( AnyError == 0 )
										{
											context.nUserReturn = 1;
										}
									}
								}
							}
						}
						else
						{
							// A failure in BeforeInsert3I128 is reported as an unexpected error.
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					// When the concurrency check fails, Load3I128 runs instead of the write.
					Load3I128( ) ;
				}
				// EndLevel3I128 runs after any attempt that got past validation, whether it
				// succeeded or not.
				EndLevel3I128( ) ;
			}
			CloseExtendedTableCursors3I128( ) ;
		}
	}
}

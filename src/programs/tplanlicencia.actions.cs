/*
 * Server-side handlers for a web form's field validations and callbacks. Each XC_ method runs one
 * business procedure on the values it receives and pushes the results back with AssignAttri. It
 * then writes a response of the form [[value, ...],101], with each value encoded as a JavaScript
 * string. Valid_Tlicid looks up the chosen type row through cursor 14, copies its columns into
 * class fields, and sets the visibility of the checkbox and the days panel. It then works out the
 * day counts and recalculates days and dates with planlicencia1 in "DIAS" mode. init_web_controls
 * names the combo and checkbox controls and fills in blank defaults, and the Is* helpers test the
 * class field Gx_mode against the four mode codes.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs{
   public partial class tplanlicencia : GXDataArea, IRequiresSessionState
   {
		/// <summary>
		/// Runs planlicencia1 in "FEC-FIN" mode and returns eight values in this order: days, start
		/// date, end date, return date, the three day strings, and the remaining-days count.
		/// </summary>
		protected void XC_56_3I128( string Gx_mode ,
		                            int A81FunId ,
		                            short A82FunAL ,
		                            long A1299PLiCorrel ,
		                            string A1300TLicId ,
		                            string A1311TLicFecFin ,
		                            short AV17anio ,
		                            short A1349PLiCantDia ,
		                            short AV8diasGenerados ,
		                            string A1305PLiEstado ,
		                            int A1301PLiDias ,
		                            DateTime A1302PLiFecInic ,
		                            DateTime A1303PLiFecFin ,
		                            DateTime A1304PLiFecRein )
		{
			bool newcanenter = false;
			// The ref arguments are this method's parameters, which hide the class fields of the
			// same names. The recalculated days and dates therefore reach the client only through
			// the AssignAttri calls and the response below. The four out arguments are class
			// fields and keep their new values after the call.
			new planlicencia1(context ).execute(  "FEC-FIN",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
			// Numbers are sent as trimmed text of fixed width, six digits for days and four for
			// remaining days. Dates are formatted with the "99/99/99" picture through the
			// context's local settings.
			AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
			AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
			AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
			AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
			AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
			AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
			AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
			AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
			GxWebStd.set_html_headers( context, 0, "", "");
			// The response is one outer array holding two elements: an inner array of the encoded
			// values, then the literal 101.
			AddString( "["+"[") ;
			// Each value goes through EncodeJSConstant and is wrapped in double quotes. Numbers
			// use NToC with zero decimals and "." as separator, then LTrim. For example, 15 days
			// at width 6 becomes "    15" and is then trimmed to "15". Text fields are
			// right-trimmed first.
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ".", "")))+"\""+","+"\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1302PLiFecInic, "99/99/99"))+"\""+","+"\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1303PLiFecFin, "99/99/99"))+"\""+","+"\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1304PLiFecRein, "99/99/99"))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV9DiaFecInicio))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV10DiaFecFin))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV11DiaFecReintegro))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7diasFaltantes), 4, 0, ".", "")))+"\"") ;
			AddString( "]") ;
			newcanenter = false;
			AddString( ",") ;
			AddString( "101") ;
			AddString( "]") ;
		}

		/// <summary>
		/// Same flow and same eight-value response as the "FEC-FIN" handler, but planlicencia1 runs
		/// in "FEC-REINT" mode.
		/// </summary>
		protected void XC_57_3I128( string Gx_mode ,
		                            int A81FunId ,
		                            short A82FunAL ,
		                            long A1299PLiCorrel ,
		                            string A1300TLicId ,
		                            string A1311TLicFecFin ,
		                            short AV17anio ,
		                            short A1349PLiCantDia ,
		                            short AV8diasGenerados ,
		                            string A1305PLiEstado ,
		                            int A1301PLiDias ,
		                            DateTime A1302PLiFecInic ,
		                            DateTime A1303PLiFecFin ,
		                            DateTime A1304PLiFecRein )
		{
			bool newcanenter = false;
			new planlicencia1(context ).execute(  "FEC-REINT",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
			AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
			AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
			AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
			AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
			AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
			AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
			AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
			AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "["+"[") ;
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ".", "")))+"\""+","+"\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1302PLiFecInic, "99/99/99"))+"\""+","+"\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1303PLiFecFin, "99/99/99"))+"\""+","+"\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1304PLiFecRein, "99/99/99"))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV9DiaFecInicio))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV10DiaFecFin))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV11DiaFecReintegro))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7diasFaltantes), 4, 0, ".", "")))+"\"") ;
			AddString( "]") ;
			newcanenter = false;
			AddString( ",") ;
			AddString( "101") ;
			AddString( "]") ;
		}

		/// <summary>
		/// Returns a single value, the error message from planlicencia2. The check runs only when
		/// the form is not deleting and the state is not "SU".
		/// </summary>
		protected void XC_58_3I128( string Gx_mode ,
		                            int A81FunId ,
		                            short A82FunAL ,
		                            string A1300TLicId ,
		                            short AV17anio ,
		                            long A1299PLiCorrel ,
		                            short A1349PLiCantDia ,
		                            int A1301PLiDias ,
		                            DateTime A1302PLiFecInic ,
		                            DateTime A1303PLiFecFin ,
		                            DateTime AV26fechaCierre ,
		                            string A1305PLiEstado )
		{
			bool newcanenter = false;
			// IsDlt reads the class field Gx_mode, while the Gx_mode parameter is the value passed
			// on to planlicencia2. When the condition fails, AV15msgError is not reassigned, so
			// the response carries the field's current value.
			if ( ! (IsDlt()) && ( StringUtil.StrCmp(A1305PLiEstado, "SU") != 0 ) )
			{
				new planlicencia2(context ).execute(  A81FunId,  A82FunAL,  A1300TLicId,  Gx_mode,  AV17anio,  A1299PLiCorrel,  A1349PLiCantDia,  A1301PLiDias,  A1302PLiFecInic,  A1303PLiFecFin,  AV26fechaCierre, out  AV15msgError) ;
				AssignAttri("", false, "AV15msgError", AV15msgError);
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "["+"[") ;
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV15msgError))+"\"") ;
			AddString( "]") ;
			newcanenter = false;
			AddString( ",") ;
			AddString( "101") ;
			AddString( "]") ;
		}

		/// <summary>
		/// Returns the message produced by calculatotaldiasperiodo, but only when its guard
		/// conditions hold.
		/// </summary>
		protected void XC_61_3I128( int A81FunId ,
		                            short A82FunAL ,
		                            long AV12PLiCorrel ,
		                            string A1300TLicId ,
		                            string A1311TLicFecFin ,
		                            DateTime A1302PLiFecInic ,
		                            DateTime A1303PLiFecFin ,
		                            short A1398TLicMaxDia ,
		                            DateTime A1396TLicFecDes ,
		                            DateTime A1397TLicFecHas ,
		                            int A1301PLiDias ,
		                            string AV23supervisa ,
		                            DateTime A1304PLiFecRein )
		{
			bool newcanenter = false;
			// The procedure runs only when supervisa is "N" and both window bounds are set,
			// meaning neither equals DateTime.MinValue. The plan period must also overlap the
			// window, compared by date alone and inclusive at both ends. For example, a plan from
			// 10/03 to 20/03 against a window of 15/03–31/03 passes, because 10/03 <= 31/03 and
			// 20/03 >= 15/03. A plan ending 14/03 does not pass. On any failed condition,
			// AV29retMsg keeps its current value.
			if ( ( StringUtil.StrCmp(AV23supervisa, "N") == 0 ) && ! ( DateTime.MinValue == A1396TLicFecDes ) && ! ( DateTime.MinValue == A1397TLicFecHas ) && ( DateTimeUtil.ResetTime ( A1302PLiFecInic ) <= DateTimeUtil.ResetTime ( A1397TLicFecHas ) ) && ( DateTimeUtil.ResetTime ( A1303PLiFecFin ) >= DateTimeUtil.ResetTime ( A1396TLicFecDes ) ) )
			{
				new calculatotaldiasperiodo(context ).execute(  A81FunId,  A82FunAL,  AV12PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  A1302PLiFecInic,  A1303PLiFecFin,  A1398TLicMaxDia,  A1396TLicFecDes,  A1397TLicFecHas,  A1301PLiDias, out  AV29retMsg) ;
				AssignAttri("", false, "AV29retMsg", AV29retMsg);
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "["+"[") ;
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV29retMsg))+"\"") ;
			AddString( "]") ;
			newcanenter = false;
			AddString( ",") ;
			AddString( "101") ;
			AddString( "]") ;
		}

		/// <summary>
		/// When supervisa is "N", runs ctrllimitefun and returns two values: the numeric result
		/// AV30RetN as a two-digit trimmed string, then the message AV29retMsg.
		/// </summary>
		protected void XC_63_3I128( int A81FunId ,
		                            short A82FunAL ,
		                            DateTime A1302PLiFecInic ,
		                            DateTime A1303PLiFecFin ,
		                            short AV31FunAId ,
		                            string AV23supervisa )
		{
			bool newcanenter = false;
			// For any other supervisa value, both fields are sent unchanged.
			if ( StringUtil.StrCmp(AV23supervisa, "N") == 0 )
			{
				new ctrllimitefun(context ).execute(  A81FunId,  A82FunAL,  A1302PLiFecInic,  A1303PLiFecFin,  AV31FunAId, out  AV30RetN, out  AV29retMsg) ;
				AssignAttri("", false, "AV30RetN", StringUtil.LTrimStr( (decimal)(AV30RetN), 2, 0));
				AssignAttri("", false, "AV29retMsg", AV29retMsg);
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "["+"[") ;
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(AV30RetN), 2, 0, ".", "")))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV29retMsg))+"\"") ;
			AddString( "]") ;
			newcanenter = false;
			AddString( ",") ;
			AddString( "101") ;
			AddString( "]") ;
		}

		/// <summary>
		/// Sets the internal names of the type combo, the state combo and the checkbox, and fills
		/// blank attributes with default values.
		/// </summary>
		protected void init_web_controls( )
		{
			cmbTLicId.Name = "TLICID";
			cmbTLicId.WebTags = "";
			// The type only receives the default AV13TLicId when the combo already holds items and
			// the current type is blank after right-trimming.
			if ( cmbTLicId.ItemCount > 0 )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( A1300TLicId)) )
				{
					A1300TLicId = AV13TLicId;
					n1300TLicId = false;
					AssignAttri("", false, "A1300TLicId", A1300TLicId);
				}
			}
			cmbPLiEstado.Name = "PLIESTADO";
			cmbPLiEstado.WebTags = "";
			// The state combo is given six fixed items here, so its ItemCount check that follows
			// is met. The first item, "N", has an empty label.
			cmbPLiEstado.addItem("N", "", 0);
			cmbPLiEstado.addItem("SO", "Solicitud", 0);
			cmbPLiEstado.addItem("CO", "Confirmada", 0);
			cmbPLiEstado.addItem("LI", "Liquidada", 0);
			cmbPLiEstado.addItem("SU", "Suspendida", 0);
			cmbPLiEstado.addItem("TR", "Trasladada", 0);
			if ( cmbPLiEstado.ItemCount > 0 )
			{
				// A blank state, after right-trimming, takes AV25PLiEstadoDefault. A state that
				// already has a value is left as it is.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( A1305PLiEstado)) )
				{
					A1305PLiEstado = AV25PLiEstadoDefault;
					n1305PLiEstado = false;
					AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
				}
			}
			chkPLiAceptad.Name = "PLIACEPTAD";
			chkPLiAceptad.WebTags = "";
			chkPLiAceptad.Caption = "";
			AssignProp("", false, chkPLiAceptad_Internalname, "TitleCaption", chkPLiAceptad.Caption, true);
			chkPLiAceptad.CheckedValue = "N";
			// Normalises the accepted flag to "S" or "N". Only a value equal to "S" after
			// right-trimming stays "S"; anything else, including "" or "X", becomes "N".
			A1306PLiAceptad = (StringUtil.StrCmp(StringUtil.RTrim( A1306PLiAceptad), "S")==0 ? "S" : "N");
			n1306PLiAceptad = false;
			AssignAttri("", false, "A1306PLiAceptad", A1306PLiAceptad);
		}

		/// <summary>
		/// Each helper compares the class field Gx_mode to one mode code and is true only on a
		/// match.
		/// </summary>
		protected bool IsIns( )
		{
			return (StringUtil.StrCmp(Gx_mode, "INS")==0 ? true : false) ;
		}

		protected bool IsDlt( )
		{
			return (StringUtil.StrCmp(Gx_mode, "DLT")==0 ? true : false) ;
		}

		protected bool IsUpd( )
		{
			return (StringUtil.StrCmp(Gx_mode, "UPD")==0 ? true : false) ;
		}

		protected bool IsDsp( )
		{
			return (StringUtil.StrCmp(Gx_mode, "DSP")==0 ? true : false) ;
		}

		/// <summary>
		/// Runs when the type combo changes. It reloads the type's columns, adjusts visibility and
		/// day counts, recalculates days and dates, and sends every affected value back to the
		/// client.
		/// </summary>
		public void Valid_Tlicid( )
		{
			// Clears the null flags so these attributes are treated as having values for the
			// lookup and the calculations below.
			n1304PLiFecRein = false;
			n1303PLiFecFin = false;
			n1302PLiFecInic = false;
			n1301PLiDias = false;
			n1305PLiEstado = false;
			// The current combo selections are copied into the attributes before the query, so the
			// lookup uses what is on screen.
			A1305PLiEstado = cmbPLiEstado.CurrentValue;
			n1305PLiEstado = false;
			n82FunAL = false;
			n81FunId = false;
			n1300TLicId = false;
			A1300TLicId = cmbTLicId.CurrentValue;
			n1300TLicId = false;
			n1313TLicReqAce = false;
			n1310TLicTipo = false;
			n1312TLicCantMa = false;
			n1347TLicCantDi = false;
			n1395TLicAddAno = false;
			n1309TLicDes = false;
			n1311TLicFecFin = false;
			n1396TLicFecDes = false;
			n1397TLicFecHas = false;
			n1398TLicMaxDia = false;
			n1498TLicHMId = false;
			n1349PLiCantDia = false;
			/* Using cursor T003I16 */
			pr_default.execute(14, new Object[] {n1300TLicId, A1300TLicId});
			// A status of 101 is treated as no row found. The error is raised only for a non-blank
			// id, because a blank id is reported further down with its own message.
			if ( (pr_default.getStatus(14) == 101) )
			{
				if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A1300TLicId)) ) )
				{
					GX_msglist.addItem("No existe ''.", "ForeignKeyNotFound", 1, "TLICID");
					AnyError = 1;
					GX_FocusControl = cmbTLicId_Internalname;
				}
			}
			// Each fetched column and its null flag fill the matching type field.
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
			// The description is also kept in O1309TLicDes as its prior value, and that value is
			// sent to the client below.
			O1309TLicDes = A1309TLicDes;
			n1309TLicDes = false;
			// The cursor is closed only after every column has been copied out of its buffers.
			pr_default.close(14);
			// The checkbox is shown for "S" and hidden for "N". Any other value leaves its
			// visibility unchanged.
			if ( StringUtil.StrCmp(A1313TLicReqAce, "S") == 0 )
			{
				chkPLiAceptad.Visible = 1;
			}
			else
			{
				if ( StringUtil.StrCmp(A1313TLicReqAce, "N") == 0 )
				{
					chkPLiAceptad.Visible = 0;
				}
			}
			// The days panel is visible when the type is "LA", or the numeric limit is nonzero, or
			// the boolean flag is set. For example, a type "XX" with limit 0 and the flag off
			// gives 0, which hides the panel.
			divTabledias_Visible = ((StringUtil.StrCmp(A1310TLicTipo, "LA")==0)||(A1312TLicCantMa!=0)||A1347TLicCantDi ? 1 : 0);
			// With the flag off, the day count is forced to 0.
			if ( ! A1347TLicCantDi )
			{
				A1349PLiCantDia = 0;
				n1349PLiCantDia = false;
			}
			else
			{
				if ( A1347TLicCantDi && IsIns( ) )
				{
					// The count is fetched through the temporary GXt_int19, because the procedure
					// writes it to an out parameter.
					GXt_int19 = A1349PLiCantDia;
					new getdiasmodificado(context ).execute(  A81FunId,  A1300TLicId,  AV17anio, out  GXt_int19) ;
					A1349PLiCantDia = GXt_int19;
					n1349PLiCantDia = false;
				}
				else
				{
					if ( IsIns( ) && ( A1349PLiCantDia == 0 ) && ( Gx_BScreen == 0 ) )
					{
						A1349PLiCantDia = 0;
						n1349PLiCantDia = false;
					}
				}
			}
			// The generated days come from planlicdiasgenerados, called with constant 1 and
			// AV26fechaCierre, when the flag is off or the count is 0. Otherwise they copy the
			// count. For example, with the flag on and a count of 5, AV8diasGenerados becomes 5.
			// With a count of 0, the procedure supplies the value.
			if ( ( ! ( A1347TLicCantDi ) ) || ( A1349PLiCantDia == 0 ) )
			{
				GXt_int19 = AV8diasGenerados;
				new planlicdiasgenerados(context ).execute(  A81FunId,  A82FunAL,  A1300TLicId,  AV17anio,  1,  AV26fechaCierre, out  GXt_int19) ;
				AV8diasGenerados = GXt_int19;
			}
			else
			{
				if ( A1347TLicCantDi && ( A1349PLiCantDia != 0 ) )
				{
					AV8diasGenerados = A1349PLiCantDia;
				}
			}
			// A blank type is reported with its own message and focus moves to the combo.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A1300TLicId)) )
			{
				GX_msglist.addItem("Falta tipo de licencia", 1, "TLICID");
				AnyError = 1;
				GX_FocusControl = cmbTLicId_Internalname;
			}
			// No parameters hide the fields here, so planlicencia1 in "DIAS" mode updates the
			// class fields for days, dates and day strings directly.
			new planlicencia1(context ).execute(  "DIAS",  A81FunId,  A82FunAL,  A1299PLiCorrel,  A1300TLicId,  A1311TLicFecFin,  AV17anio,  A1349PLiCantDia,  AV8diasGenerados,  A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
			dynload_actions( ) ;
			// Every field changed above is sent back. Numbers are written as trimmed fixed-width
			// text and dates use the "99/99/99" picture.
			AssignAttri("", false, "O1309TLicDes", StringUtil.RTrim( O1309TLicDes));
			AssignAttri("", false, "A1395TLicAddAno", A1395TLicAddAno);
			AssignAttri("", false, "A1309TLicDes", StringUtil.RTrim( A1309TLicDes));
			AssignAttri("", false, "A1310TLicTipo", StringUtil.RTrim( A1310TLicTipo));
			AssignAttri("", false, "A1313TLicReqAce", StringUtil.RTrim( A1313TLicReqAce));
			AssignAttri("", false, "A1312TLicCantMa", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1312TLicCantMa), 3, 0, ".", "")));
			AssignAttri("", false, "A1311TLicFecFin", StringUtil.RTrim( A1311TLicFecFin));
			AssignAttri("", false, "A1347TLicCantDi", A1347TLicCantDi);
			AssignAttri("", false, "A1396TLicFecDes", context.localUtil.Format(A1396TLicFecDes, "99/99/99"));
			AssignAttri("", false, "A1397TLicFecHas", context.localUtil.Format(A1397TLicFecHas, "99/99/99"));
			AssignAttri("", false, "A1398TLicMaxDia", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1398TLicMaxDia), 4, 0, ".", "")));
			AssignAttri("", false, "A1498TLicHMId", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1498TLicHMId), 4, 0, ".", "")));
			// Visibility is sent as the numeric 0 or 1 held by each control.
			AssignProp("", false, chkPLiAceptad_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Visible), 5, 0), true);
			AssignProp("", false, divTabledias_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTabledias_Visible), 5, 0), true);
			AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1349PLiCantDia), 4, 0, ".", "")));
			AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV8diasGenerados), 4, 0, ".", "")));
			AssignAttri("", false, "A1301PLiDias", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ".", "")));
			AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
			AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
			AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
			AssignAttri("", false, "AV9DiaFecInicio", StringUtil.RTrim( AV9DiaFecInicio));
			AssignAttri("", false, "AV10DiaFecFin", StringUtil.RTrim( AV10DiaFecFin));
			AssignAttri("", false, "AV11DiaFecReintegro", StringUtil.RTrim( AV11DiaFecReintegro));
			AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7diasFaltantes), 4, 0, ".", "")));
		}

	}

}

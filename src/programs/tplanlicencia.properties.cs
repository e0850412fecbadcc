/*
 * Resets a record form's fields, names and configures its controls, registers its stylesheets and
 * scripts, and answers small server-side recalculations. Each value change is paired with
 * AssignAttri under the field's own name, so the page state follows the field. InitAll3I128 clears
 * the key and then calls InitializeNonKey3I128, which sets the working values first and then
 * copies them into the O-prefixed fields. initialize_properties runs init_default_properties
 * before setting control defaults. The GX and XC methods call planlicencia1, planlicencia3,
 * planlicdiasgenerados or getdiasmodificado, then write their results as quoted strings inside
 * brackets followed by 101.
 */
using System;
using System.Drawing.Printing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Programs;
namespace GeneXus.Programs
{
	public partial class tplanlicencia : GXDataArea, IRequiresSessionState
	{
		/// <summary>
		/// Puts every non-key field back to its empty value: strings to "", numbers to 0, dates to
		/// DateTime.MinValue and booleans to false. Each n-prefixed flag is cleared and each value
		/// is sent to the page. After that, the O-prefixed copies take the fresh values and the
		/// Z-prefixed fields are blanked. The only non-empty starting values are A1305PLiEstado and
		/// A1300TLicId, which come from AV25PLiEstadoDefault and AV13TLicId.
		/// </summary>
		protected void InitializeNonKey3I128( )
		{
         A1306PLiAceptad = "";
         n1306PLiAceptad = false;
         AssignAttri("", false, "A1306PLiAceptad", A1306PLiAceptad);
         A1349PLiCantDia = 0;
         n1349PLiCantDia = false;
         // LTrimStr formats the number with a length of 4 and 0 decimals and drops leading spaces,
         // so 0 is sent as "0". The widths used elsewhere (3, 6, 10) follow the same pattern.
         AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
         AV8diasGenerados = 0;
         AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
         AV9DiaFecInicio = "";
         AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
         AV10DiaFecFin = "";
         AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
         AV11DiaFecReintegro = "";
         AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
         A1346PLiFecModi = (DateTime)(DateTime.MinValue);
         n1346PLiFecModi = false;
         AssignAttri("", false, "A1346PLiFecModi", context.localUtil.TToC( A1346PLiFecModi, 8, 5, 0, 3, "/", ":", " "));
         A1348PLiAnioGoz = 0;
         n1348PLiAnioGoz = false;
         AssignAttri("", false, "A1348PLiAnioGoz", StringUtil.LTrimStr( (decimal)(A1348PLiAnioGoz), 4, 0));
         AV29retMsg = "";
         AssignAttri("", false, "AV29retMsg", AV29retMsg);
         AV27algo = "";
         AssignAttri("", false, "AV27algo", AV27algo);
         A1395TLicAddAno = false;
         n1395TLicAddAno = false;
         AssignAttri("", false, "A1395TLicAddAno", A1395TLicAddAno);
         A1309TLicDes = "";
         n1309TLicDes = false;
         AssignAttri("", false, "A1309TLicDes", A1309TLicDes);
         A1310TLicTipo = "";
         n1310TLicTipo = false;
         AssignAttri("", false, "A1310TLicTipo", A1310TLicTipo);
         A1313TLicReqAce = "";
         n1313TLicReqAce = false;
         AssignAttri("", false, "A1313TLicReqAce", A1313TLicReqAce);
         A1312TLicCantMa = 0;
         n1312TLicCantMa = false;
         AssignAttri("", false, "A1312TLicCantMa", StringUtil.LTrimStr( (decimal)(A1312TLicCantMa), 3, 0));
         A1311TLicFecFin = "";
         n1311TLicFecFin = false;
         AssignAttri("", false, "A1311TLicFecFin", A1311TLicFecFin);
         A1347TLicCantDi = false;
         n1347TLicCantDi = false;
         AssignAttri("", false, "A1347TLicCantDi", A1347TLicCantDi);
         A1396TLicFecDes = DateTime.MinValue;
         n1396TLicFecDes = false;
         // Dates are sent with the "99/99/99" picture, so a DateTime.MinValue is sent in that
         // empty-date format and not as a real day.
         AssignAttri("", false, "A1396TLicFecDes", context.localUtil.Format(A1396TLicFecDes, "99/99/99"));
         A1397TLicFecHas = DateTime.MinValue;
         n1397TLicFecHas = false;
         AssignAttri("", false, "A1397TLicFecHas", context.localUtil.Format(A1397TLicFecHas, "99/99/99"));
         A1398TLicMaxDia = 0;
         n1398TLicMaxDia = false;
         AssignAttri("", false, "A1398TLicMaxDia", StringUtil.LTrimStr( (decimal)(A1398TLicMaxDia), 4, 0));
         A1498TLicHMId = 0;
         n1498TLicHMId = false;
         AssignAttri("", false, "A1498TLicHMId", StringUtil.LTrimStr( (decimal)(A1498TLicHMId), 4, 0));
         A1301PLiDias = 0;
         n1301PLiDias = false;
         AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
         A1302PLiFecInic = DateTime.MinValue;
         n1302PLiFecInic = false;
         AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
         A1303PLiFecFin = DateTime.MinValue;
         n1303PLiFecFin = false;
         AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
         A1304PLiFecRein = DateTime.MinValue;
         n1304PLiFecRein = false;
         AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
         A1307PLiObsFun = "";
         n1307PLiObsFun = false;
         AssignAttri("", false, "A1307PLiObsFun", A1307PLiObsFun);
         A1308PLiObsSupe = "";
         n1308PLiObsSupe = false;
         AssignAttri("", false, "A1308PLiObsSupe", A1308PLiObsSupe);
         AV7diasFaltantes = 0;
         AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
         // The state does not start empty but takes the default held in AV25PLiEstadoDefault, so a
         // new record begins in that state.
         A1305PLiEstado = AV25PLiEstadoDefault;
         n1305PLiEstado = false;
         AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
         // The type comes from AV13TLicId, so a preselected type survives the reset.
         // StandaloneModalInsert does the same from i1300TLicId.
         A1300TLicId = AV13TLicId;
         n1300TLicId = false;
         AssignAttri("", false, "A1300TLicId", A1300TLicId);
         // The O-prefixed copies must come after the A-prefixed values above, because they read
         // them. Moving these lines earlier would copy the previous record's values.
         O1309TLicDes = A1309TLicDes;
         n1309TLicDes = false;
         AssignAttri("", false, "A1309TLicDes", A1309TLicDes);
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
         // The Z-prefixed fields are cleared but not copied, so after a reset they hold empty
         // values instead of the current ones.
         Z1305PLiEstado = "";
         Z1306PLiAceptad = "";
         Z1349PLiCantDia = 0;
         Z1346PLiFecModi = DateTime.MinValue;
         Z1348PLiAnioGoz = 0;
         Z1301PLiDias = 0;
         Z1302PLiFecInic = DateTime.MinValue;
         Z1303PLiFecFin = DateTime.MinValue;
         Z1304PLiFecRein = DateTime.MinValue;
         Z1307PLiObsFun = "";
         Z1308PLiObsSupe = "";
         Z1300TLicId = "";
      }

		/// <summary>
		/// Clears every field of the form, including the key. The key is zeroed before
		/// InitializeNonKey3I128 runs, so every value sent to the page is already empty.
		/// </summary>
		protected void InitAll3I128( )
		{
         A1299PLiCorrel = 0;
         // The key is formatted with a length of 10 to fit its long type. For example, 0 is sent
         // as "0".
         AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
         InitializeNonKey3I128( ) ;
      }

		/// <summary>
		/// For an insert, this sets only the type field, from i1300TLicId, and sends it to the
		/// page. No other field is touched.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
         A1300TLicId = i1300TLicId;
         n1300TLicId = false;
         AssignAttri("", false, "A1300TLicId", A1300TLicId);
      }

		/// <summary>
		/// Adds the calendar stylesheet, then the theme stylesheet with a cache-invalidation token,
		/// then every script listed in Form.Jscriptsrc.
		/// </summary>
		protected void define_styles( )
		{
         AddStyleSheetFile("calendar-system.css", "", false);
         AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
         // Output is recorded here so that forcing it on for a single-page-application request can
         // be undone at the end.
         bool outputEnabled = isOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            enableOutput();
         }
         // Form.Jscriptsrc is read from 1 to Count inclusive. With an empty list the loop does not
         // run.
         idxLst = 1;
         while ( idxLst <= Form.Jscriptsrc.Count )
         {
            // Each listed script is trimmed on the right and added with the same fixed query
            // suffix used for the page script in include_jscripts.
            context.AddJavascriptSource(StringUtil.RTrim( ((string)Form.Jscriptsrc.Item(idxLst))), "?202631112333356", true, true);
            idxLst = (int)(idxLst+1);
         }
         // Output is turned back off only when it had been off before and this is a
         // single-page-application request, the same case in which it was turned on.
         if ( ! outputEnabled )
         {
            if ( context.isSpaRequest( ) )
            {
               disableOutput();
            }
         }
      }

		/// <summary>
		/// The messages script uses the cache-invalidation token, while the page script uses a
		/// fixed suffix, so only the first one changes with that token.
		/// </summary>
		protected void include_jscripts( )
		{
         context.AddJavascriptSource("messages.spa.js", "?"+GetCacheInvalidationToken( ), false, true);
         context.AddJavascriptSource("tplanlicencia.js", "?202631112333356", false, true);
         /* End function include_jscripts */
      }

		/// <summary>
		/// Sets the internal names that identify each label, edit, combo, checkbox, table and
		/// button. initialize_properties calls this before it sets any other control property.
		/// </summary>
		protected void init_default_properties( )
		{
         lblTextblock1_Internalname = "TEXTBLOCK1";
         edtFunId_Internalname = "FUNID";
         edtFunApeNom_Internalname = "FUNAPENOM";
         lblTextblockfunal_Internalname = "TEXTBLOCKFUNAL";
         edtFunAL_Internalname = "FUNAL";
         edtFunCarDesc_Internalname = "FUNCARDESC";
         divTablefunccargo_Internalname = "TABLEFUNCCARGO";
         lblTextblock2_Internalname = "TEXTBLOCK2";
         cmbTLicId_Internalname = "TLICID";
         lblTextblock3_Internalname = "TEXTBLOCK3";
         edtavDiasgenerados_Internalname = "vDIASGENERADOS";
         lblTextblock4_Internalname = "TEXTBLOCK4";
         edtavDiasfaltantes_Internalname = "vDIASFALTANTES";
         divTabledias_Internalname = "TABLEDIAS";
         lblTextblock5_Internalname = "TEXTBLOCK5";
         edtavDiafecinicio_Internalname = "vDIAFECINICIO";
         edtPLiFecInic_Internalname = "PLIFECINIC";
         lblTextblock9_Internalname = "TEXTBLOCK9";
         edtPLiDias_Internalname = "PLIDIAS";
         lblTxt_svg_Internalname = "TXT_SVG";
         lblTxt_adjunto_Internalname = "TXT_ADJUNTO";
         tblTable_adjunto_Internalname = "TABLE_ADJUNTO";
         lblTextblock6_Internalname = "TEXTBLOCK6";
         edtavDiafecfin_Internalname = "vDIAFECFIN";
         edtPLiFecFin_Internalname = "PLIFECFIN";
         lblTextblock7_Internalname = "TEXTBLOCK7";
         edtavDiafecreintegro_Internalname = "vDIAFECREINTEGRO";
         edtPLiFecRein_Internalname = "PLIFECREIN";
         lblTextblock8_Internalname = "TEXTBLOCK8";
         cmbPLiEstado_Internalname = "PLIESTADO";
         chkPLiAceptad_Internalname = "PLIACEPTAD";
         edtPLiObsFun_Internalname = "PLIOBSFUN";
         edtPLiObsSupe_Internalname = "PLIOBSSUPE";
         edtPLiFecModi_Internalname = "PLIFECMODI";
         bttButton1_Internalname = "BUTTON1";
         bttBtn_enter_Internalname = "BTN_ENTER";
         bttBtn_cancel3_Internalname = "BTN_CANCEL3";
         divTable3_Internalname = "TABLE3";
         divTable9_Internalname = "TABLE9";
         tblTable1_Internalname = "TABLE1";
         divMaintable_Internalname = "MAINTABLE";
         Form.Internalname = "FORM";
         /* End function init_default_properties */
      }

		/// <summary>
		/// Sets the theme, the form caption and colours, and the starting visibility and enabled
		/// state of every control. Display-only edits are set to Enabled 0: the FunId, FunApeNom,
		/// FunAL and FunCarDesc edits, the days counters, the vDIAFEC edits and PLIFECMODI. The
		/// dates, days, state, checkbox and observation fields stay editable.
		/// </summary>
		public override void initialize_properties( )
		{
         context.SetDefaultTheme("FennovanCarmine");
         // For a single-page-application request, script output is turned off while defaults are
         // set and turned back on at the end of the method.
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         init_default_properties( ) ;
         Form.Headerrawhtml = "";
         Form.Background = "";
         Form.Textcolor = 0;
         // 0xFFFFFF sets the form background colour, while Form.Textcolor is set to 0.
         Form.Backcolor = (int)(0xFFFFFF);
         Form.Caption = "Licencia";
         bttBtn_cancel3_Visible = 1;
         bttBtn_enter_Enabled = 1;
         bttBtn_enter_Visible = 1;
         bttButton1_Visible = 1;
         edtPLiFecModi_Jsonclick = "";
         edtPLiFecModi_Enabled = 0;
         edtPLiFecModi_Visible = 1;
         edtPLiObsSupe_Enabled = 1;
         edtPLiObsFun_Enabled = 1;
         chkPLiAceptad.Enabled = 1;
         chkPLiAceptad.Visible = 1;
         cmbPLiEstado_Jsonclick = "";
         cmbPLiEstado.Enabled = 1;
         edtPLiFecRein_Jsonclick = "";
         edtPLiFecRein_Enabled = 1;
         edtPLiFecRein_Visible = 1;
         edtavDiafecreintegro_Jsonclick = "";
         edtavDiafecreintegro_Enabled = 0;
         edtavDiafecreintegro_Visible = 1;
         lblTextblock7_Visible = 1;
         edtPLiFecFin_Jsonclick = "";
         edtPLiFecFin_Enabled = 1;
         edtavDiafecfin_Jsonclick = "";
         edtavDiafecfin_Enabled = 0;
         lblTxt_adjunto_Caption = "Txt_Adjunto";
         lblTxt_adjunto_Visible = 1;
         lblTxt_svg_Caption = "SVG";
         lblTxt_svg_Visible = 1;
         tblTable_adjunto_Visible = 1;
         edtPLiDias_Jsonclick = "";
         edtPLiDias_Enabled = 1;
         edtPLiFecInic_Jsonclick = "";
         edtPLiFecInic_Enabled = 1;
         edtavDiafecinicio_Jsonclick = "";
         edtavDiafecinicio_Enabled = 0;
         edtavDiasfaltantes_Jsonclick = "";
         edtavDiasfaltantes_Enabled = 0;
         edtavDiasgenerados_Jsonclick = "";
         edtavDiasgenerados_Enabled = 0;
         divTabledias_Visible = 1;
         cmbTLicId_Jsonclick = "";
         cmbTLicId.Enabled = 1;
         edtFunCarDesc_Jsonclick = "";
         edtFunCarDesc_Enabled = 0;
         edtFunAL_Jsonclick = "";
         edtFunAL_Enabled = 0;
         edtFunApeNom_Jsonclick = "";
         edtFunApeNom_Enabled = 0;
         edtFunId_Jsonclick = "";
         edtFunId_Enabled = 0;
         context.GX_msglist.DisplayMode = 1;
         if ( context.isSpaRequest( ) )
         {
            enableJsOutput();
         }
      }

		protected void dynload_actions( )
		{
			/* End function dynload_actions */
		}

		/// <summary>
		/// Works out A1349PLiCantDia from A1347TLicCantDi and the insert mode, then writes it to
		/// the response. The A1300TLicId parameter hides the field of that name, so
		/// getdiasmodificado gets the caller's value, while A81FunId and AV17anio come from fields.
		/// </summary>
		protected void GX20ASAPLICANTDIA3I128( string A1300TLicId )
		{
			// When A1347TLicCantDi is false the count is always 0, whatever it held before.
			if (!(A1347TLicCantDi))
			{
				A1349PLiCantDia = 0;
				n1349PLiCantDia = false;
				AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
			}
			else
			{
				// Only on insert is the count fetched from getdiasmodificado, using the employee,
				// the type and AV17anio. Outside insert, the value already held is kept.
				if ( A1347TLicCantDi && IsIns( ) )
				{
					GXt_int19 = A1349PLiCantDia;
					// GXt_int19 is an out argument, so the value loaded into it on the line above
					// does not reach getdiasmodificado. The result is whatever that procedure
					// assigns.
					new getdiasmodificado(context ).execute( A81FunId, A1300TLicId, AV17anio, out  GXt_int19) ;
					A1349PLiCantDia = GXt_int19;
					n1349PLiCantDia = false;
					AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
				}
				else
				{
					if ( IsIns( ) && (0==A1349PLiCantDia) && (Gx_BScreen==0) )
					{
						A1349PLiCantDia = 0;
						n1349PLiCantDia = false;
						AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
					}
				}
			}
			// The response is a nested list of one quoted number followed by 101. For example, a
			// count of 15 gives [["15"],101].
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A1349PLiCantDia), 4, 0, ".", "")))+"\"");
			AddString( "]");
			AddString( ",");
			AddString( "101");
			AddString( "]");
		}

		/// <summary>
		/// Sets AV8diasGenerados and writes it to the response in the same [["n"],101] shape. The
		/// employee, FunAL, type, year and AV26fechaCierre come from parameters, while
		/// A1347TLicCantDi and A1349PLiCantDia are read from fields.
		/// </summary>
		protected void GX21ASADIASGENERADOS3I128( int A81FunId ,
                                                short A82FunAL ,
                                                string A1300TLicId ,
                                                short AV17anio ,
                                                DateTime AV26fechaCierre )
		{
			// When the type does not take a fixed day count, or the count is 0, the days are
			// computed by planlicdiasgenerados. That call receives the constant 1 along with the
			// closing date.
			if (!(A1347TLicCantDi) || (A1349PLiCantDia==0))
			{
				GXt_int19 = AV8diasGenerados;
				new planlicdiasgenerados(context ).execute( A81FunId, A82FunAL, A1300TLicId, AV17anio, 1, AV26fechaCierre, out  GXt_int19) ;
				AV8diasGenerados = GXt_int19;
				AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
			}
			else
			{
				if ( A1347TLicCantDi && ( A1349PLiCantDia != 0 ) )
				{
					// Otherwise the fixed count is used as is. For example, with A1347TLicCantDi
					// true and A1349PLiCantDia 20, AV8diasGenerados becomes 20 and the response is
					// [["20"],101].
					AV8diasGenerados = A1349PLiCantDia;
					AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
				}
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(AV8diasGenerados), 4, 0, ".", "")))+"\"");
			AddString( "]");
			AddString( ",");
			AddString( "101");
			AddString( "]");
		}

		/// <summary>
		/// Asks planlicencia3 for a message about the chosen start date and writes AV15msgError to
		/// the response, trimmed on the right, in the [["text"],101] shape.
		/// </summary>
		protected void XC_41_3I128( int A81FunId ,
                                  short A82FunAL ,
                                  string A1311TLicFecFin ,
                                  DateTime A1302PLiFecInic )
		{
			// An empty start date (DateTime.MinValue) skips the call, so AV15msgError keeps and
			// sends whatever value it already held.
			if ( ! (DateTime.MinValue==A1302PLiFecInic) )
			{
				new planlicencia3(context ).execute( A81FunId, A82FunAL, A1311TLicFecFin, A1302PLiFecInic, out  AV15msgError) ;
				AssignAttri("", false, "AV15msgError", AV15msgError);
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV15msgError))+"\"");
			AddString( "]");
			AddString( ",");
			AddString( "101");
			AddString( "]");
		}

		/// <summary>
		/// Recalculates the days, dates and remaining days by passing "DIAS" as the first argument
		/// to planlicencia1. Most arguments are parameters that hide the fields of the same name,
		/// so the ref results change the parameters, not the fields. AssignAttri then sends the
		/// values under the field names. AV9DiaFecInicio, AV10DiaFecFin, AV11DiaFecReintegro and
		/// AV7diasFaltantes are fields, so planlicencia1 writes them directly.
		/// </summary>
		protected void XC_53_3I128( string Gx_mode ,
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
			// A1301PLiDias, A1302PLiFecInic, A1303PLiFecFin and A1304PLiFecRein go in by ref, so
			// planlicencia1 can both read and replace them. The three text dates and
			// AV7diasFaltantes are out-only and come back from it.
			new planlicencia1(context ).execute( "DIAS", A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
			AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
			AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
			AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
			AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
			AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
			AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
			AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
			AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
			// The response lists eight quoted values in a fixed order: days, start, end and return
			// dates in "99/99/99", the three text dates trimmed on the right, and the remaining
			// days. This is followed by 101, so the positions must not be reordered.
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ".", "")))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1302PLiFecInic, "99/99/99"))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1303PLiFecFin, "99/99/99"))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1304PLiFecRein, "99/99/99"))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV9DiaFecInicio))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV10DiaFecFin))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV11DiaFecReintegro))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7diasFaltantes), 4, 0, ".", "")))+"\"");
			AddString( "]");
			AddString( ",");
			AddString( "101");
			AddString( "]");
		}

		/// <summary>
		/// Does the same work as XC_53_3I128: it also passes "DIAS" to planlicencia1 and writes the
		/// same eight values in the same order.
		/// </summary>
		protected void XC_54_3I128( string Gx_mode ,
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
			// Because the parameters hide the fields of the same name, the ref values changed here
			// are sent to the page through AssignAttri and the response, not kept in the fields.
			new planlicencia1(context ).execute( "DIAS", A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
			AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
			AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
			AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
			AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
			AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
			AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
			AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
			AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ".", "")))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1302PLiFecInic, "99/99/99"))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1303PLiFecFin, "99/99/99"))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1304PLiFecRein, "99/99/99"))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV9DiaFecInicio))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV10DiaFecFin))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV11DiaFecReintegro))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7diasFaltantes), 4, 0, ".", "")))+"\"");
			AddString( "]");
			AddString( ",");
			AddString( "101");
			AddString( "]");
		}

		/// <summary>
		/// Matches XC_53_3I128 in arguments, page updates and the eight-value response, except that
		/// planlicencia1 receives "FEC-INI" instead of "DIAS" as its first argument.
		/// </summary>
		protected void XC_55_3I128( string Gx_mode ,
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
			// Only the first argument differs from the other two recalculations, so any difference
			// in the returned days and dates depends on how planlicencia1 handles "FEC-INI".
			new planlicencia1(context ).execute( "FEC-INI", A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, ref  A1301PLiDias, ref  A1302PLiFecInic, ref  A1303PLiFecFin, ref  A1304PLiFecRein, out  AV9DiaFecInicio, out  AV10DiaFecFin, out  AV11DiaFecReintegro, out  AV7diasFaltantes) ;
			AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
			AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
			AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
			AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
			AssignAttri("", false, "AV9DiaFecInicio", AV9DiaFecInicio);
			AssignAttri("", false, "AV10DiaFecFin", AV10DiaFecFin);
			AssignAttri("", false, "AV11DiaFecReintegro", AV11DiaFecReintegro);
			AssignAttri("", false, "AV7diasFaltantes", StringUtil.LTrimStr( (decimal)(AV7diasFaltantes), 4, 0));
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[");
			// The order matches the other two recalculations (days, three dates, three text dates,
			// remaining days), so one reader can handle all three responses.
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ".", "")))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1302PLiFecInic, "99/99/99"))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1303PLiFecFin, "99/99/99"))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( context.localUtil.Format(A1304PLiFecRein, "99/99/99"))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV9DiaFecInicio))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV10DiaFecFin))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( AV11DiaFecReintegro))+"\""+",");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7diasFaltantes), 4, 0, ".", "")))+"\"");
			AddString( "]");
			AddString( ",");
			AddString( "101");
			AddString( "]");
		}
	}
}

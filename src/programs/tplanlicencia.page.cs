/*
 * Serves a web form for one record made of an employee (A81FunId, A82FunAL), a type chosen in
 * cmbTLicId, start, end and return dates, a day total, a state, an acceptance flag and two
 * observation texts. webExecute sets up the controls and the environment and, unless an error was
 * raised or the request is an Ajax call, runs the Start event and renders the page, with Draw
 * laying out every control from the shared A- and AV-prefixed fields. During a save,
 * BeforeInsert3I128 and BeforeUpdate3I128 stamp A1346PLiFecModi, and AfterConfirm3I128 hands the
 * dates and counters to planlicencia2, turning any message it returns into an error on the start
 * date. ConfirmValues3I0 then copies the saved values into the Z fields, and every Valid_ handler
 * funnels into ValidAceptad to keep the acceptance flag at S or N.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class tplanlicencia : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Standalone entry: creates its own context and loads the data stores before taking the one
      /// named "Default", so dsDefault is only usable after LoadDataStores. IsMain true marks this
      /// instance as the page that owns the request, and only this constructor sets a default
      /// theme.
      /// </summary>
      public tplanlicencia( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Embedded entry: reuses the caller's context, so whatever state that context holds is
      /// shared with the caller. No data stores are loaded and no theme is set here, and IsMain
      /// false marks the instance as not owning the request.
      /// </summary>
      public tplanlicencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Creates the two combo boxes and the check box that Draw, DisableAttributes3I128 and
      /// ValidAceptad read; webExecute calls it first so they exist before anything else in the
      /// request touches them.
      /// </summary>
      protected void createObjects( )
      {
         cmbTLicId = new GXCombobox();
         cmbPLiEstado = new GXCombobox();
         chkPLiAceptad = new GXCheckbox();
      }

      /// <summary>
      /// Request pipeline with a fixed order: controls are created, then initialized, then the
      /// environment and transaction are set up. Each later stage checks GxWebError, so an error in
      /// an earlier one stops the page before any HTML is written.
      /// </summary>
      public override void webExecute( )
      {
         createObjects();
         initialize();
         INITENV( ) ;
         INITTRN( ) ;
         // Ajax calls stop here without rendering anything; only a full request runs the Start
         // event and writes HTML.
         if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
         {
            ExecuteStartEvent( ) ;
            // If the Start event redirected or raised a web error, no markup is sent; otherwise
            // the page is written in order: headers, styles, opening form tag, content, closing
            // form tag, end.
            if ( ( GxWebError == 0 ) && ! Redirected( ) )
            {
               RenderHtmlHeaders( ) ;
               define_styles( ) ;
               RenderHtmlOpenForm( ) ;
               RenderHtmlContent( ) ;
               RenderHtmlCloseForm( ) ;
               RenderHtmlEnd( ) ;
            }
         }
      }

      protected void INITENV( )
      {
         // Nothing is configured once an error has been recorded.
         if ( GxWebError != 0 )
         {
            return  ;
         }
         /* The page's messages are shown all together at the top of the form. */
         context.GX_msglist.DisplayMode = 1;
      }

      /// <summary>
      /// Writes the whole form as nested divs, each row a label plus one or more controls, and each
      /// control gets its internal name, current value, enabled flag, visibility and width. Numbers
      /// go through NToC and LTrim, strings through RTrim, and dates through the "99/99/99"
      /// picture.
      /// </summary>
      protected void Draw( )
      {
         /* The state combo shows an insert's default state: the rule init_web_controls applies to an empty state,
            again now that the Start event has set the default. */
         if ( IsIns( ) && ( cmbPLiEstado.ItemCount > 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A1305PLiEstado)) )
         {
            // Example: on insert, with A1305PLiEstado empty or all blanks and at least one item in
            // the combo, the state becomes AV25PLiEstadoDefault; on update, or when the combo has
            // no items, the state is kept as read.
            A1305PLiEstado = AV25PLiEstadoDefault;
            // Clearing the null flag marks A1305PLiEstado as holding a value rather than null.
            n1305PLiEstado = false;
            // Pushes the new state to the client so the combo and the attribute agree.
            AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
         }
         GxWebStd.gx_div_start( context, divMaintable_Internalname, 1, "Table");
         GxWebStd.gx_div_start( context, tblTable1_Internalname, 1, "Table");
         GxWebStd.gx_div_start( context, divTable9_Internalname, 1, "Table");
         /* Funcionario */
         GxWebStd.gx_div_start( context, "", 1, "row");
         GxWebStd.gx_label_ctrl( context, lblTextblock1_Internalname, edtFunId_Internalname, "Funcionario", 1);
         // Example: A81FunId 1234 is formatted in 9 digits with no decimals and left-trimmed to
         // "1234"; the last argument is the field width.
         GxWebStd.gx_single_line_edit( context, edtFunId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A81FunId), 9, 0, ",", "")), edtFunId_Enabled, 1, 9);
         GxWebStd.gx_single_line_edit( context, edtFunApeNom_Internalname, StringUtil.RTrim( A84FunApeNom), edtFunApeNom_Enabled, 1, 60);
         GxWebStd.gx_div_end( context);
         // This row has an internal name where the other rows pass an empty string, so it can be
         // addressed as a unit, though Draw itself always passes 1 as its visibility.
         GxWebStd.gx_div_start( context, divTablefunccargo_Internalname, 1, "row");
         GxWebStd.gx_label_ctrl( context, lblTextblockfunal_Internalname, edtFunAL_Internalname, "Cargo", 1);
         GxWebStd.gx_single_line_edit( context, edtFunAL_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A82FunAL), 4, 0, ",", "")), edtFunAL_Enabled, 1, 4);
         GxWebStd.gx_single_line_edit( context, edtFunCarDesc_Internalname, StringUtil.RTrim( A126FunCarDesc), edtFunCarDesc_Enabled, 1, 40);
         GxWebStd.gx_div_end( context);
         /* Tipo de licencia */
         GxWebStd.gx_div_start( context, "", 1, "row");
         GxWebStd.gx_label_ctrl( context, lblTextblock2_Internalname, cmbTLicId_Internalname, "Tipo de licencia", 1);
         GxWebStd.gx_combobox_ctrl( context, cmbTLicId, cmbTLicId_Internalname, StringUtil.RTrim( A1300TLicId), 1);
         // The button raises the ETLICID.ISVALID. event and takes its enabled state from
         // cmbTLicId, so disabling the combo also disables this button on the next draw; its
         // visibility comes from bttButton1_Visible.
         GxWebStd.gx_button_ctrl( context, bttButton1_Internalname, "Aplicar tipo", "ETLICID.ISVALID.", cmbTLicId.Enabled, bttButton1_Visible);
         GxWebStd.gx_div_end( context);
         /* Días generados y faltantes */
         GxWebStd.gx_div_start( context, divTabledias_Internalname, divTabledias_Visible, "row");
         GxWebStd.gx_label_ctrl( context, lblTextblock3_Internalname, edtavDiasgenerados_Internalname, "Días generados", 1);
         GxWebStd.gx_single_line_edit( context, edtavDiasgenerados_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV8diasGenerados), 4, 0, ",", "")), edtavDiasgenerados_Enabled, 1, 4);
         GxWebStd.gx_label_ctrl( context, lblTextblock4_Internalname, edtavDiasfaltantes_Internalname, "Días faltantes", 1);
         GxWebStd.gx_single_line_edit( context, edtavDiasfaltantes_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7diasFaltantes), 4, 0, ",", "")), edtavDiasfaltantes_Enabled, 1, 4);
         GxWebStd.gx_div_end( context);
         /* Fecha inicio y total de días */
         GxWebStd.gx_div_start( context, "", 1, "row");
         GxWebStd.gx_label_ctrl( context, lblTextblock5_Internalname, edtPLiFecInic_Internalname, "Fecha inicio", 1);
         // The 3-character AV9DiaFecInicio sits before the start date in the same row; being an AV
         // variable, it is not among the values ConfirmValues3I0 copies.
         GxWebStd.gx_single_line_edit( context, edtavDiafecinicio_Internalname, StringUtil.RTrim( AV9DiaFecInicio), edtavDiafecinicio_Enabled, 1, 3);
         // Dates use the "99/99/99" picture in an 8-character field, so the year shows with two
         // digits.
         GxWebStd.gx_single_line_edit( context, edtPLiFecInic_Internalname, context.localUtil.Format(A1302PLiFecInic, "99/99/99"), edtPLiFecInic_Enabled, 1, 8);
         GxWebStd.gx_label_ctrl( context, lblTextblock9_Internalname, edtPLiDias_Internalname, "Total días", 1);
         GxWebStd.gx_single_line_edit( context, edtPLiDias_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ",", "")), edtPLiDias_Enabled, 1, 6);
         GxWebStd.gx_div_end( context);
         /* Adjunto */
         GxWebStd.gx_div_start( context, tblTable_adjunto_Internalname, tblTable_adjunto_Visible, "row");
         // Both labels are clickable, raising the 'ADJUNTO' and 'LINK_ADJUNTO' events; their
         // captions and visibility come from fields, and assign_properties_default sends the
         // captions and the table's visibility to the client.
         GxWebStd.gx_label_event( context, lblTxt_svg_Internalname, lblTxt_svg_Caption, "E'ADJUNTO'.", lblTxt_svg_Visible, true);
         GxWebStd.gx_label_event( context, lblTxt_adjunto_Internalname, lblTxt_adjunto_Caption, "E'LINK_ADJUNTO'.", lblTxt_adjunto_Visible, false);
         GxWebStd.gx_div_end( context);
         /* Fecha fin */
         GxWebStd.gx_div_start( context, "", 1, "row");
         GxWebStd.gx_label_ctrl( context, lblTextblock6_Internalname, edtPLiFecFin_Internalname, "Fecha fin", 1);
         GxWebStd.gx_single_line_edit( context, edtavDiafecfin_Internalname, StringUtil.RTrim( AV10DiaFecFin), edtavDiafecfin_Enabled, 1, 3);
         GxWebStd.gx_single_line_edit( context, edtPLiFecFin_Internalname, context.localUtil.Format(A1303PLiFecFin, "99/99/99"), edtPLiFecFin_Enabled, 1, 8);
         GxWebStd.gx_div_end( context);
         /* Fecha reintegro */
         GxWebStd.gx_div_start( context, "", 1, "row");
         // The label and both edits take their visibility from separate fields while the row div
         // always passes 1, so the return-date controls can be hidden one by one.
         GxWebStd.gx_label_ctrl( context, lblTextblock7_Internalname, edtPLiFecRein_Internalname, "Fecha reintegro", lblTextblock7_Visible);
         GxWebStd.gx_single_line_edit( context, edtavDiafecreintegro_Internalname, StringUtil.RTrim( AV11DiaFecReintegro), edtavDiafecreintegro_Enabled, edtavDiafecreintegro_Visible, 3);
         GxWebStd.gx_single_line_edit( context, edtPLiFecRein_Internalname, context.localUtil.Format(A1304PLiFecRein, "99/99/99"), edtPLiFecRein_Enabled, edtPLiFecRein_Visible, 8);
         GxWebStd.gx_div_end( context);
         /* Estado, aceptación y observaciones */
         GxWebStd.gx_div_start( context, "", 1, "row");
         GxWebStd.gx_label_ctrl( context, lblTextblock8_Internalname, cmbPLiEstado_Internalname, "Estado", 1);
         GxWebStd.gx_combobox_ctrl( context, cmbPLiEstado, cmbPLiEstado_Internalname, StringUtil.RTrim( A1305PLiEstado), 1);
         GxWebStd.gx_div_end( context);
         // The row, its label and the check box all follow chkPLiAceptad.Visible, so hiding the
         // check box hides the whole row.
         GxWebStd.gx_div_start( context, "", chkPLiAceptad.Visible, "row");
         GxWebStd.gx_label_ctrl( context, "", chkPLiAceptad_Internalname, "Aceptada", chkPLiAceptad.Visible);
         // The check box receives the right-trimmed text value; ValidAceptad keeps that value at S
         // or N.
         GxWebStd.gx_checkbox_ctrl( context, chkPLiAceptad, chkPLiAceptad_Internalname, StringUtil.RTrim( A1306PLiAceptad));
         GxWebStd.gx_div_end( context);
         GxWebStd.gx_div_start( context, "", 1, "row");
         GxWebStd.gx_label_ctrl( context, "", edtPLiObsFun_Internalname, "Observaciones del funcionario", 1);
         GxWebStd.gx_html_textarea( context, edtPLiObsFun_Internalname, A1307PLiObsFun, edtPLiObsFun_Enabled, 1, 3, 60);
         GxWebStd.gx_div_end( context);
         GxWebStd.gx_div_start( context, "", 1, "row");
         GxWebStd.gx_label_ctrl( context, "", edtPLiObsSupe_Internalname, "Observaciones del supervisor", 1);
         GxWebStd.gx_html_textarea( context, edtPLiObsSupe_Internalname, A1308PLiObsSupe, edtPLiObsSupe_Enabled, 1, 3, 60);
         GxWebStd.gx_div_end( context);
         // The row follows edtPLiFecModi_Visible; of the methods here, only BeforeInsert3I128 and
         // BeforeUpdate3I128 set A1346PLiFecModi.
         GxWebStd.gx_div_start( context, "", edtPLiFecModi_Visible, "row");
         GxWebStd.gx_label_ctrl( context, "", edtPLiFecModi_Internalname, "Fecha modificación", edtPLiFecModi_Visible);
         // Date and time are written with "/" and ":" separators in a 14-character field, the same
         // call BeforeUpdate3I128 uses when it pushes a new stamp.
         GxWebStd.gx_single_line_edit( context, edtPLiFecModi_Internalname, context.localUtil.TToC( A1346PLiFecModi, 8, 5, 0, 3, "/", ":", " "), edtPLiFecModi_Enabled, edtPLiFecModi_Visible, 14);
         GxWebStd.gx_div_end( context);
         // These two close divTable9 and tblTable1; divMaintable stays open until the button table
         // is written.
         GxWebStd.gx_div_end( context);
         GxWebStd.gx_div_end( context);
         /* Botones */
         GxWebStd.gx_div_start( context, divTable3_Internalname, 1, "Table");
         // Confirmar raises the EENTER. event and has its own enabled and visible fields, which
         // DisableAttributes3I128 leaves untouched.
         GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, "Confirmar", "EENTER.", bttBtn_enter_Enabled, bttBtn_enter_Visible);
         // Cancelar is sent with an empty event string and a fixed enabled value of 1; only its
         // visibility can change.
         GxWebStd.gx_button_ctrl( context, bttBtn_cancel3_Internalname, "Cancelar", "", 1, bttBtn_cancel3_Visible);
         GxWebStd.gx_div_end( context);
         // Closes divMaintable, the first div opened, so every start has a matching end.
         GxWebStd.gx_div_end( context);
      }

      protected void BeforeValidate3I128( )
      {
         /* Before Validate Rules: the transaction has none at this point (its rules run in standaloneModal and CheckExtendedTable3I128). */
      }

      /// <summary>
      /// Runs when the user confirms. In every mode except delete it calls planlicencia2, unless
      /// A1305PLiEstado is exactly "SU".
      /// </summary>
      protected void AfterConfirm3I128( )
      {
         /* After Confirm Rules */
         if ( ! IsDlt( ) && ( StringUtil.StrCmp(A1305PLiEstado, "SU") != 0 ) )
         {
            // planlicencia2 receives the employee, type, mode, year, correlative, day counters,
            // start and end dates and closing date, and reports back only through AV15msgError; an
            // empty message means no objection.
            new planlicencia2(context ).execute(  A81FunId,  A82FunAL,  A1300TLicId,  Gx_mode,  AV17anio,  A1299PLiCorrel,  A1349PLiCantDia,  A1301PLiDias,  A1302PLiFecInic,  A1303PLiFecFin,  AV26fechaCierre, out  AV15msgError) ;
            // The message is pushed to the client whether or not it is empty.
            AssignAttri("", false, "AV15msgError", AV15msgError);
            // Example: a non-blank message is listed against PLIFECINIC, AnyError becomes 1 and
            // focus moves to the start date, so the message and the cursor point at the same
            // control; a blank or all-space message adds nothing after RTrim.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15msgError)) )
            {
               GX_msglist.addItem(AV15msgError, 1, "PLIFECINIC");
               AnyError = 1;
               GX_FocusControl = edtPLiFecInic_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
         }
      }

      protected void BeforeInsert3I128( )
      {
         /* Before Insert Rules: a new request has not been modified yet. */
         A1346PLiFecModi = DateTime.MinValue;
         // With the null flag cleared, DateTime.MinValue is kept as a value rather than as null;
         // unlike the update stamp, it is not pushed to the client.
         n1346PLiFecModi = false;
      }

      /// <summary>
      /// Stamps each update with the time DateTimeUtil.ServerNow returns for pr_default, then shows
      /// it on the form.
      /// </summary>
      protected void BeforeUpdate3I128( )
      {
         /* Before Update Rules */
         A1346PLiFecModi = DateTimeUtil.ServerNow( context, pr_default);
         n1346PLiFecModi = false;
         // Same formatting as the field in Draw, so the pushed text matches a fresh render.
         AssignAttri("", false, "A1346PLiFecModi", context.localUtil.TToC( A1346PLiFecModi, 8, 5, 0, 3, "/", ":", " "));
      }

      protected void BeforeDelete3I128( )
      {
         /* Before Delete Rules: the transaction has none. */
      }

      protected void BeforeComplete3I128( )
      {
         /* Before Complete Rules: the transaction has none (After Trn does the work, E123I2). */
      }

      /// <summary>
      /// Locks every data field and AV variable on the form, setting each Enabled to 0 and pushing
      /// it to the client immediately. The confirm and cancel buttons keep their state, and the
      /// type button follows cmbTLicId on the next draw.
      /// </summary>
      protected void DisableAttributes3I128( )
      {
         edtFunId_Enabled = 0;
         // LTrimStr with 5 digits and no decimals turns the 0 into the text "0" the client
         // receives.
         AssignProp("", false, edtFunId_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtFunId_Enabled), 5, 0), true);
         edtFunApeNom_Enabled = 0;
         AssignProp("", false, edtFunApeNom_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtFunApeNom_Enabled), 5, 0), true);
         edtFunAL_Enabled = 0;
         AssignProp("", false, edtFunAL_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtFunAL_Enabled), 5, 0), true);
         edtFunCarDesc_Enabled = 0;
         AssignProp("", false, edtFunCarDesc_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtFunCarDesc_Enabled), 5, 0), true);
         // The combo's Enabled lives on the GXCombobox object rather than in an int field like the
         // edits, and Draw also passes it to bttButton1.
         cmbTLicId.Enabled = 0;
         AssignProp("", false, cmbTLicId_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbTLicId.Enabled), 5, 0), true);
         edtavDiasgenerados_Enabled = 0;
         AssignProp("", false, edtavDiasgenerados_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavDiasgenerados_Enabled), 5, 0), true);
         edtavDiasfaltantes_Enabled = 0;
         AssignProp("", false, edtavDiasfaltantes_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavDiasfaltantes_Enabled), 5, 0), true);
         edtavDiafecinicio_Enabled = 0;
         AssignProp("", false, edtavDiafecinicio_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavDiafecinicio_Enabled), 5, 0), true);
         edtPLiFecInic_Enabled = 0;
         AssignProp("", false, edtPLiFecInic_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecInic_Enabled), 5, 0), true);
         edtPLiDias_Enabled = 0;
         AssignProp("", false, edtPLiDias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiDias_Enabled), 5, 0), true);
         edtavDiafecfin_Enabled = 0;
         AssignProp("", false, edtavDiafecfin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavDiafecfin_Enabled), 5, 0), true);
         edtPLiFecFin_Enabled = 0;
         AssignProp("", false, edtPLiFecFin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecFin_Enabled), 5, 0), true);
         edtavDiafecreintegro_Enabled = 0;
         AssignProp("", false, edtavDiafecreintegro_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavDiafecreintegro_Enabled), 5, 0), true);
         edtPLiFecRein_Enabled = 0;
         AssignProp("", false, edtPLiFecRein_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecRein_Enabled), 5, 0), true);
         cmbPLiEstado.Enabled = 0;
         AssignProp("", false, cmbPLiEstado_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbPLiEstado.Enabled), 5, 0), true);
         chkPLiAceptad.Enabled = 0;
         AssignProp("", false, chkPLiAceptad_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Enabled), 5, 0), true);
         edtPLiObsFun_Enabled = 0;
         AssignProp("", false, edtPLiObsFun_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsFun_Enabled), 5, 0), true);
         edtPLiObsSupe_Enabled = 0;
         AssignProp("", false, edtPLiObsSupe_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiObsSupe_Enabled), 5, 0), true);
         edtPLiFecModi_Enabled = 0;
         AssignProp("", false, edtPLiFecModi_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtPLiFecModi_Enabled), 5, 0), true);
      }

      /// <summary>
      /// Only the record fields listed get new Z values; A81FunId, A82FunAL, A1299PLiCorrel and the
      /// AV variables are not copied here.
      /// </summary>
      protected void ConfirmValues3I0( )
      {
         /* What was saved is the row as the concurrency check knows it from now on; the old values (O) stay for After Trn. */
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

      protected void assign_properties_default( )
      {
         /* The controls' state the Start event left, as the client receives it. */
         AssignProp("", false, edtPLiFecModi_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtPLiFecModi_Visible), 5, 0), true);
         // Only these four properties are sent from here; every other control keeps what Draw
         // wrote.
         AssignProp("", false, tblTable_adjunto_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(tblTable_adjunto_Visible), 5, 0), true);
         AssignProp("", false, lblTxt_adjunto_Internalname, "Caption", lblTxt_adjunto_Caption, true);
         AssignProp("", false, lblTxt_svg_Internalname, "Caption", lblTxt_svg_Caption, true);
      }

      /// <summary>
      /// Writes a hidden field "hsh" holding a hash of four values keyed by GXKey, binding the
      /// mode, PLiCorrel and PLiAnioGoz the page was built with to the current session key.
      /// </summary>
      protected void send_integrity_footer_hashes( )
      {
         // The key is the GX_SESSION_ID cookie decrypted with the server key, so a different
         // session yields a different hash for the same values.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         forbiddenHiddens = new GXProperties();
         // The fixed salt goes first. The order of these Add calls fixes the string that is
         // hashed, so reordering or adding an entry changes every hash.
         forbiddenHiddens.Add("hshsalt", "hshTPlanLicencia");
         // The mode is right-trimmed and formatted with the "@!" picture before it is hashed.
         forbiddenHiddens.Add("Gx_mode", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")));
         // Numbers use Z pictures, which suppress leading zeros: PLiCorrel takes up to 10 digits
         // and PLiAnioGoz up to 4.
         forbiddenHiddens.Add("PLiCorrel", context.localUtil.Format( (decimal)(A1299PLiCorrel), "ZZZZZZZZZ9"));
         forbiddenHiddens.Add("PLiAnioGoz", context.localUtil.Format( (decimal)(A1348PLiAnioGoz), "ZZZ9"));
         // The property set's text form is hashed with GXKey and written as the hidden field.
         GxWebStd.gx_hidden_field( context, "hsh", GXUtil.GetEncryptedHash( forbiddenHiddens.ToString(), GXKey));
      }

      /// <summary>
      /// Validation for FunId. Like every Valid_ handler here, it only renormalizes the acceptance
      /// flag through ValidAceptad, whichever field changed.
      /// </summary>
      public void Valid_Funid( )
      {
         ValidAceptad( ) ;
      }

      public void Valid_Funal( )
      {
         ValidAceptad( ) ;
      }

      /// <summary>
      /// The check box's own handler, doing the same normalization as the others.
      /// </summary>
      public void Valid_Pliaceptad( )
      {
         ValidAceptad( ) ;
      }

      public void Valid_Pliobsfun( )
      {
         ValidAceptad( ) ;
      }

      public void Valid_Pliobssupe( )
      {
         ValidAceptad( ) ;
      }

      public void Valid_Plifecmodi( )
      {
         ValidAceptad( ) ;
      }

      /* What these handlers answer: the check box's value, S or N. */
      protected void ValidAceptad( )
      {
         // Examples: "S" and "S  " become "S"; "", "N", "X" and " S" (the leading space is not
         // trimmed) become "N".
         A1306PLiAceptad = ((StringUtil.StrCmp(StringUtil.RTrim( A1306PLiAceptad), "S")==0) ? "S" : "N");
         // A1306PLiAceptad always holds S or N after this call and is never marked null.
         n1306PLiAceptad = false;
         // dynload_actions runs after the value is normalized and before it is pushed, so it sees
         // S or N.
         dynload_actions( ) ;
         // The client receives the normalized value, replacing whatever was typed or checked.
         AssignAttri("", false, "A1306PLiAceptad", StringUtil.RTrim( A1306PLiAceptad));
      }

      /// <summary>
      /// Shared state for the whole request. A-prefixed fields hold the values bound to the form,
      /// AV-prefixed fields hold variables, and each n-prefixed flag is cleared when its matching A
      /// value is set; AV17anio is passed to planlicencia2 as the year.
      /// </summary>
      private short A125FunCarId, A1312TLicCantMa, A1348PLiAnioGoz, A1349PLiCantDia, A1398TLicMaxDia, A1498TLicHMId, A82FunAL, AV17anio ;
      private short AV28puedeModificarSolicitud, AV30RetN, AV31FunAId, AV35autentica, AV42HabilitaCorreo, AV48PuertoSMTP, AV51ret, AV52SSL_TLS ;
      private short AV61error, AV73Cod_Error, AV7diasFaltantes, AV8diasGenerados, AnyError, GXt_int10, GXt_int13, GXt_int16, GXt_int19 ;
      private short GXt_int3, GXt_int6, Gx_BScreen, IsConfirmed, IsModified, RcdFound128, Z125FunCarId, Z1312TLicCantMa, Z1348PLiAnioGoz ;
      private short Z1349PLiCantDia, Z1398TLicMaxDia, Z1498TLicHMId, Z82FunAL, gxajaxcallmode, gxcookieaux, nIsDirty_128, nKeyPressed ;
      /// <summary>
      /// A1301PLiDias is the total shown in a 6-digit field; A81FunId is formatted in 9 digits by
      /// Draw.
      /// </summary>
      private int A1301PLiDias, A81FunId, AV14PLiDias, AV81GXV1, AV82GXV2, AV83GXV3, AV85GXV4, GX_I, GXt_int7, N1301PLiDias, O1301PLiDias ;
      private int Z1301PLiDias, Z81FunId, bttBtn_cancel3_Visible, bttBtn_enter_Enabled, bttBtn_enter_Visible, bttButton1_Visible, divTabledias_Visible ;
      private int edtFunAL_Enabled, edtFunApeNom_Enabled, edtFunCarDesc_Enabled, edtFunId_Enabled, edtPLiDias_Enabled, edtPLiFecFin_Enabled ;
      private int edtPLiFecInic_Enabled, edtPLiFecModi_Enabled, edtPLiFecModi_Visible, edtPLiFecRein_Enabled, edtPLiFecRein_Visible ;
      private int edtPLiObsFun_Enabled, edtPLiObsSupe_Enabled, edtavDiafecfin_Enabled, edtavDiafecinicio_Enabled, edtavDiafecreintegro_Enabled ;
      private int edtavDiafecreintegro_Visible, edtavDiasfaltantes_Enabled, edtavDiasgenerados_Enabled, idxLst, lblTextblock7_Visible ;
      private int lblTxt_adjunto_Visible, lblTxt_svg_Visible, tblTable_adjunto_Visible, trnEnded ;
      /// <summary>
      /// A1299PLiCorrel is a long, passed to planlicencia2 and hashed in up to 10 digits by
      /// send_integrity_footer_hashes.
      /// </summary>
      private long A1299PLiCorrel, AV12PLiCorrel, AV32SupId, Z1299PLiCorrel ;
      private bool A1347TLicCantDi, A1395TLicAddAno, AV63PermiteNotif, AV69TieneModuloMarcas, GXt_boolean9, Gx_longc, Z1347TLicCantDi ;
      private bool Z1395TLicAddAno, entryPointCalled, n125FunCarId, n126FunCarDesc, n1300TLicId, n1301PLiDias, n1302PLiFecInic, n1303PLiFecFin ;
      private bool n1304PLiFecRein, n1305PLiEstado, n1306PLiAceptad, n1307PLiObsFun, n1308PLiObsSupe, n1309TLicDes, n1310TLicTipo, n1311TLicFecFin ;
      private bool n1312TLicCantMa, n1313TLicReqAce, n1346PLiFecModi, n1347TLicCantDi, n1348PLiAnioGoz, n1349PLiCantDia, n1395TLicAddAno ;
      private bool n1396TLicFecDes, n1397TLicFecHas, n1398TLicMaxDia, n145FunFecIngr, n1498TLicHMId, n151FunFecBaja, n81FunId, n82FunAL ;
      private bool n85FunNom1, n86FunNom2, n87FunApe1, n88FunApe2, returnInSub, toggleJsOutput, wbErr ;
      /// <summary>
      /// A1305PLiEstado is compared with "SU" in AfterConfirm3I128, and ValidAceptad keeps
      /// A1306PLiAceptad at S or N.
      /// </summary>
      private string A126FunCarDesc, A1300TLicId, A1305PLiEstado, A1306PLiAceptad, A1307PLiObsFun, A1308PLiObsSupe, A1309TLicDes, A1310TLicTipo ;
      private string A1311TLicFecFin, A1313TLicReqAce, A84FunApeNom, A85FunNom1, A86FunNom2, A87FunApe1, A88FunApe2, AV10DiaFecFin, AV11DiaFecReintegro ;
      /// <summary>
      /// AV15msgError carries planlicencia2's result; AV25PLiEstadoDefault is what Draw puts into
      /// an empty state on insert.
      /// </summary>
      private string AV13TLicId, AV15msgError, AV16AudDescripcion, AV23supervisa, AV25PLiEstadoDefault, AV27algo, AV29retMsg, AV33archBinario ;
      private string AV34asunto, AV36cuerpo, AV37cuerpoHTML, AV38direccion, AV39extBin, AV43host, AV45Linea, AV49pwd, AV50pwd1, AV53SupA ;
      private string AV55SupNombre, AV56usuario, AV58ArchivoDetalleEnvio, AV62TipoLicencia, AV64OcultaFechaReintegro, AV67FunEmailAux ;
      private string AV68Modulos, AV70NombreRemitente, AV71TLicFicCod, AV72ArchAGuardar, AV74mensaje, AV75Titulo, AV78ArchivoAdjunto ;
      /// <summary>
      /// GXKey is set in send_integrity_footer_hashes from the session cookie; GX_FocusControl
      /// names the control that gets focus and is set to the start date when planlicencia2 returns
      /// a message.
      /// </summary>
      private string AV79FileName, AV9DiaFecInicio, ClassString, EvtGridId, EvtRowId, FormProcess, GXDecQS, GXEncryptionTmp, GXKey, GX_FocusControl ;
      private string GXt_char1, GXt_char11, GXt_char12, GXt_char14, GXt_char15, GXt_char17, GXt_char18, GXt_char2, GXt_char4, GXt_char5 ;
      /// <summary>
      /// Gx_mode is passed to planlicencia2 and hashed into the footer.
      /// </summary>
      private string Gx_mode, Gx_msg, N1306PLiAceptad, N1307PLiObsFun, N1308PLiObsSupe, O1305PLiEstado, O1306PLiAceptad, O1307PLiObsFun ;
      private string O1308PLiObsSupe, O1309TLicDes, PreviousCaption, PreviousTooltip, StyleString, TempTags, Z126FunCarDesc, Z1300TLicId ;
      /// <summary>
      /// The Z-prefixed fields are the snapshot ConfirmValues3I0 writes from the matching A fields.
      /// </summary>
      private string Z1305PLiEstado, Z1306PLiAceptad, Z1307PLiObsFun, Z1308PLiObsSupe, Z1309TLicDes, Z1310TLicTipo, Z1311TLicFecFin, Z1313TLicReqAce ;
      private string Z84FunApeNom, Z85FunNom1, Z86FunNom2, Z87FunApe1, Z88FunApe2, ZO1309TLicDes, ZV10DiaFecFin, ZV11DiaFecReintegro ;
      private string ZV15msgError, ZV29retMsg, ZV9DiaFecInicio, bodyStyle, bttBtn_cancel3_Internalname, bttBtn_cancel3_Jsonclick, bttBtn_enter_Internalname ;
      private string bttBtn_enter_Jsonclick, bttButton1_Internalname, bttButton1_Jsonclick, chkPLiAceptad_Internalname, cmbPLiEstado_Internalname ;
      private string cmbPLiEstado_Jsonclick, cmbTLicId_Internalname, cmbTLicId_Jsonclick, divMaintable_Internalname, divTable3_Internalname ;
      private string divTable9_Internalname, divTabledias_Internalname, divTablefunccargo_Internalname, edtFunAL_Internalname, edtFunAL_Jsonclick ;
      private string edtFunApeNom_Internalname, edtFunApeNom_Jsonclick, edtFunCarDesc_Internalname, edtFunCarDesc_Jsonclick, edtFunId_Internalname ;
      private string edtFunId_Jsonclick, edtPLiDias_Internalname, edtPLiDias_Jsonclick, edtPLiFecFin_Internalname, edtPLiFecFin_Jsonclick ;
      private string edtPLiFecInic_Internalname, edtPLiFecInic_Jsonclick, edtPLiFecModi_Internalname, edtPLiFecModi_Jsonclick, edtPLiFecRein_Internalname ;
      private string edtPLiFecRein_Jsonclick, edtPLiObsFun_Internalname, edtPLiObsSupe_Internalname, edtavDiafecfin_Internalname, edtavDiafecfin_Jsonclick ;
      private string edtavDiafecinicio_Internalname, edtavDiafecinicio_Jsonclick, edtavDiafecreintegro_Internalname, edtavDiafecreintegro_Jsonclick ;
      private string edtavDiasfaltantes_Internalname, edtavDiasfaltantes_Jsonclick, edtavDiasgenerados_Internalname, edtavDiasgenerados_Jsonclick ;
      private string endTrnMsgCod, endTrnMsgTxt, gxfirstwebparm, gxfirstwebparm_bkp, hsh, i1300TLicId, lblTextblock1_Internalname, lblTextblock1_Jsonclick ;
      private string lblTextblock2_Internalname, lblTextblock2_Jsonclick, lblTextblock3_Internalname, lblTextblock3_Jsonclick, lblTextblock4_Internalname ;
      private string lblTextblock4_Jsonclick, lblTextblock5_Internalname, lblTextblock5_Jsonclick, lblTextblock6_Internalname, lblTextblock6_Jsonclick ;
      private string lblTextblock7_Internalname, lblTextblock7_Jsonclick, lblTextblock8_Internalname, lblTextblock8_Jsonclick, lblTextblock9_Internalname ;
      private string lblTextblock9_Jsonclick, lblTextblockfunal_Internalname, lblTextblockfunal_Jsonclick, lblTxt_adjunto_Caption, lblTxt_adjunto_Internalname ;
      private string lblTxt_adjunto_Jsonclick, lblTxt_svg_Caption, lblTxt_svg_Internalname, lblTxt_svg_Jsonclick, sDynURL, sEvt, sEvtType ;
      private string sMode128, sPrefix, sStyleString, scmdbuf, tblTable1_Internalname, tblTable_adjunto_Internalname, wcpOAV13TLicId ;
      private string wcpOAV23supervisa, wcpOGx_mode ;
      /// <summary>
      /// A1346PLiFecModi is DateTime.MinValue after an insert and the server time after an update;
      /// AV26fechaCierre is passed to planlicencia2.
      /// </summary>
      private DateTime A1302PLiFecInic, A1303PLiFecFin, A1304PLiFecRein, A1346PLiFecModi, A1396TLicFecDes, A1397TLicFecHas, A145FunFecIngr ;
      private DateTime A151FunFecBaja, AV24FecAnioHabilitadoAg, AV26fechaCierre, AV60FechaHora, N1302PLiFecInic, N1303PLiFecFin, N1304PLiFecRein ;
      private DateTime O1302PLiFecInic, O1303PLiFecFin, O1304PLiFecRein, Z1302PLiFecInic, Z1303PLiFecFin, Z1304PLiFecRein, Z1346PLiFecModi ;
      private DateTime Z1396TLicFecDes, Z1397TLicFecHas, Z145FunFecIngr, Z151FunFecBaja, wcpOAV26fechaCierre ;
      private short[] T003I11_A82FunAL, T003I12_A82FunAL, T003I16_A1312TLicCantMa, T003I16_A1398TLicMaxDia, T003I16_A1498TLicHMId, T003I2_A1348PLiAnioGoz ;
      private short[] T003I2_A1349PLiCantDia, T003I2_A82FunAL, T003I3_A1348PLiAnioGoz, T003I3_A1349PLiCantDia, T003I3_A82FunAL, T003I5_A125FunCarId ;
      private short[] T003I6_A1312TLicCantMa, T003I6_A1398TLicMaxDia, T003I6_A1498TLicHMId, T003I8_A125FunCarId, T003I8_A1312TLicCantMa ;
      private short[] T003I8_A1348PLiAnioGoz, T003I8_A1349PLiCantDia, T003I8_A1398TLicMaxDia, T003I8_A1498TLicHMId, T003I8_A82FunAL, T003I9_A1312TLicCantMa ;
      private short[] T003I9_A1398TLicMaxDia, T003I9_A1498TLicHMId ;
      private int[] T003I11_A81FunId, T003I12_A81FunId, T003I2_A1301PLiDias, T003I2_A81FunId, T003I3_A1301PLiDias, T003I3_A81FunId, T003I8_A1301PLiDias ;
      private int[] T003I8_A81FunId ;
      private long[] T003I10_A1299PLiCorrel, T003I11_A1299PLiCorrel, T003I12_A1299PLiCorrel, T003I13_A1299PLiCorrel, T003I17_A1299PLiCorrel ;
      private long[] T003I2_A1299PLiCorrel, T003I3_A1299PLiCorrel, T003I8_A1299PLiCorrel ;
      private bool[] T003I11_n81FunId, T003I11_n82FunAL, T003I12_n81FunId, T003I12_n82FunAL, T003I16_A1347TLicCantDi, T003I16_A1395TLicAddAno ;
      private bool[] T003I16_n1309TLicDes, T003I16_n1310TLicTipo, T003I16_n1311TLicFecFin, T003I16_n1312TLicCantMa, T003I16_n1313TLicReqAce ;
      private bool[] T003I16_n1347TLicCantDi, T003I16_n1395TLicAddAno, T003I16_n1396TLicFecDes, T003I16_n1397TLicFecHas, T003I16_n1398TLicMaxDia ;
      private bool[] T003I16_n1498TLicHMId, T003I2_n1300TLicId, T003I2_n1301PLiDias, T003I2_n1302PLiFecInic, T003I2_n1303PLiFecFin, T003I2_n1304PLiFecRein ;
      private bool[] T003I2_n1305PLiEstado, T003I2_n1306PLiAceptad, T003I2_n1307PLiObsFun, T003I2_n1308PLiObsSupe, T003I2_n1346PLiFecModi ;
      private bool[] T003I2_n1348PLiAnioGoz, T003I2_n1349PLiCantDia, T003I2_n81FunId, T003I2_n82FunAL, T003I3_n1300TLicId, T003I3_n1301PLiDias ;
      private bool[] T003I3_n1302PLiFecInic, T003I3_n1303PLiFecFin, T003I3_n1304PLiFecRein, T003I3_n1305PLiEstado, T003I3_n1306PLiAceptad ;
      private bool[] T003I3_n1307PLiObsFun, T003I3_n1308PLiObsSupe, T003I3_n1346PLiFecModi, T003I3_n1348PLiAnioGoz, T003I3_n1349PLiCantDia ;
      private bool[] T003I3_n81FunId, T003I3_n82FunAL, T003I4_n85FunNom1, T003I4_n86FunNom2, T003I4_n87FunApe1, T003I4_n88FunApe2, T003I5_n125FunCarId ;
      private bool[] T003I5_n145FunFecIngr, T003I5_n151FunFecBaja, T003I6_A1347TLicCantDi, T003I6_A1395TLicAddAno, T003I6_n1309TLicDes ;
      private bool[] T003I6_n1310TLicTipo, T003I6_n1311TLicFecFin, T003I6_n1312TLicCantMa, T003I6_n1313TLicReqAce, T003I6_n1347TLicCantDi ;
      private bool[] T003I6_n1395TLicAddAno, T003I6_n1396TLicFecDes, T003I6_n1397TLicFecHas, T003I6_n1398TLicMaxDia, T003I6_n1498TLicHMId ;
      private bool[] T003I7_n126FunCarDesc, T003I8_A1347TLicCantDi, T003I8_A1395TLicAddAno, T003I8_n125FunCarId, T003I8_n126FunCarDesc ;
      private bool[] T003I8_n1300TLicId, T003I8_n1301PLiDias, T003I8_n1302PLiFecInic, T003I8_n1303PLiFecFin, T003I8_n1304PLiFecRein, T003I8_n1305PLiEstado ;
      private bool[] T003I8_n1306PLiAceptad, T003I8_n1307PLiObsFun, T003I8_n1308PLiObsSupe, T003I8_n1309TLicDes, T003I8_n1310TLicTipo ;
      private bool[] T003I8_n1311TLicFecFin, T003I8_n1312TLicCantMa, T003I8_n1313TLicReqAce, T003I8_n1346PLiFecModi, T003I8_n1347TLicCantDi ;
      private bool[] T003I8_n1348PLiAnioGoz, T003I8_n1349PLiCantDia, T003I8_n1395TLicAddAno, T003I8_n1396TLicFecDes, T003I8_n1397TLicFecHas ;
      private bool[] T003I8_n1398TLicMaxDia, T003I8_n145FunFecIngr, T003I8_n1498TLicHMId, T003I8_n151FunFecBaja, T003I8_n81FunId, T003I8_n82FunAL ;
      private bool[] T003I8_n85FunNom1, T003I8_n86FunNom2, T003I8_n87FunApe1, T003I8_n88FunApe2, T003I9_A1347TLicCantDi, T003I9_A1395TLicAddAno ;
      private bool[] T003I9_n1309TLicDes, T003I9_n1310TLicTipo, T003I9_n1311TLicFecFin, T003I9_n1312TLicCantMa, T003I9_n1313TLicReqAce ;
      private bool[] T003I9_n1347TLicCantDi, T003I9_n1395TLicAddAno, T003I9_n1396TLicFecDes, T003I9_n1397TLicFecHas, T003I9_n1398TLicMaxDia ;
      private bool[] T003I9_n1498TLicHMId ;
      private string[] AV44id, AV47Pal, AV57Val, T003I16_A1309TLicDes, T003I16_A1310TLicTipo, T003I16_A1311TLicFecFin, T003I16_A1313TLicReqAce ;
      private string[] T003I2_A1300TLicId, T003I2_A1305PLiEstado, T003I2_A1306PLiAceptad, T003I2_A1307PLiObsFun, T003I2_A1308PLiObsSupe ;
      private string[] T003I3_A1300TLicId, T003I3_A1305PLiEstado, T003I3_A1306PLiAceptad, T003I3_A1307PLiObsFun, T003I3_A1308PLiObsSupe ;
      private string[] T003I4_A84FunApeNom, T003I4_A85FunNom1, T003I4_A86FunNom2, T003I4_A87FunApe1, T003I4_A88FunApe2, T003I6_A1309TLicDes ;
      private string[] T003I6_A1310TLicTipo, T003I6_A1311TLicFecFin, T003I6_A1313TLicReqAce, T003I7_A126FunCarDesc, T003I8_A126FunCarDesc ;
      private string[] T003I8_A1300TLicId, T003I8_A1305PLiEstado, T003I8_A1306PLiAceptad, T003I8_A1307PLiObsFun, T003I8_A1308PLiObsSupe ;
      private string[] T003I8_A1309TLicDes, T003I8_A1310TLicTipo, T003I8_A1311TLicFecFin, T003I8_A1313TLicReqAce, T003I8_A84FunApeNom, T003I8_A85FunNom1 ;
      private string[] T003I8_A86FunNom2, T003I8_A87FunApe1, T003I8_A88FunApe2, T003I9_A1309TLicDes, T003I9_A1310TLicTipo, T003I9_A1311TLicFecFin ;
      private string[] T003I9_A1313TLicReqAce ;
      private DateTime[] T003I16_A1396TLicFecDes, T003I16_A1397TLicFecHas, T003I2_A1302PLiFecInic, T003I2_A1303PLiFecFin, T003I2_A1304PLiFecRein ;
      private DateTime[] T003I2_A1346PLiFecModi, T003I3_A1302PLiFecInic, T003I3_A1303PLiFecFin, T003I3_A1304PLiFecRein, T003I3_A1346PLiFecModi ;
      private DateTime[] T003I5_A145FunFecIngr, T003I5_A151FunFecBaja, T003I6_A1396TLicFecDes, T003I6_A1397TLicFecHas, T003I8_A1302PLiFecInic ;
      private DateTime[] T003I8_A1303PLiFecFin, T003I8_A1304PLiFecRein, T003I8_A1346PLiFecModi, T003I8_A1396TLicFecDes, T003I8_A1397TLicFecHas ;
      private DateTime[] T003I8_A145FunFecIngr, T003I8_A151FunFecBaja, T003I9_A1396TLicFecDes, T003I9_A1397TLicFecHas ;
      private GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> AV21SdtTipLicencia ;
      /// <summary>
      /// Created in createObjects; Draw renders them and DisableAttributes3I128 sets their Enabled
      /// to 0.
      /// </summary>
      private GXCheckbox chkPLiAceptad ;
      private GXCombobox cmbPLiEstado, cmbTLicId ;
      /// <summary>
      /// Rebuilt on each call to send_integrity_footer_hashes.
      /// </summary>
      private GXProperties forbiddenHiddens ;
      private GXWebForm Form ;
      private GxFile AV40file ;
      private GxSimpleCollection<long> AV54Supervisores, GXt_objcol_int8 ;
      private GxSimpleCollection<string> AV46Lineas, AV66col_FunEmail, GXt_objcol_svchar20 ;
      /// <summary>
      /// pr_default is the provider BeforeUpdate3I128 passes to DateTimeUtil.ServerNow.
      /// </summary>
      private IDataStoreProvider pr_default, pr_master, pr_tellavio_master ;
      /// <summary>
      /// Both constructors take it from the context under the name "Default".
      /// </summary>
      private IGxDataStore dsDefault ;
      private IGxSession AV65WebSession ;
      private SdtSDTTipLicencia_SDTTipLicenciaItem AV22SdtTipLicenciaItem ;
      private SdtsdtGlobal AV19sdtGlobal ;
   }
}

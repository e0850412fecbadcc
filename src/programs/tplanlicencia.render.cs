/*
 * Writes the closing part of this web data area's form for a record keyed by a correlative number,
 * a type id and a person id. It sends hidden fields that carry three sets of record values (Z-, O-
 * and N-prefixed) and screen variables. Many of those fields get a companion gxhash_ field holding
 * a signed token. RenderHtmlCloseForm writes these hiddens first, then the framework's own state,
 * then the closing tag and scripts. The other overrides report the start mode, wrap the drawn body
 * in a styled div, dispatch events and build an encrypted self-link from the key values.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Encryption;
using System;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
namespace GeneXus.Programs
{
	public partial class tplanlicencia : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Writes every hidden input the page needs on its next post, so the values round-trip
		/// through the client. Numbers are written with NToC at a fixed width and then LTrim'd, so
		/// 42 at width 10 leaves just "42" in the field. Dates go through DToC with "/" as
		/// separator. RenderHtmlCloseForm calls this first, before the framework's state, so these
		/// inputs sit inside the form.
		/// </summary>
		protected void SendCloseFormHiddens( )
		{
			// The integrity footer hashes are sent before any of this method's own fields, so they
			// come ahead of them in the output.
			send_integrity_footer_hashes( ) ;
			// The Z-prefixed fields hold one set of record values. Each comes from the matching Z
			// variable, not from the live A attribute.
			GxWebStd.gx_hidden_field( context, "Z1299PLiCorrel", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1299PLiCorrel), 10, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Z1305PLiEstado", StringUtil.RTrim( Z1305PLiEstado));
			GxWebStd.gx_hidden_field( context, "Z1306PLiAceptad", StringUtil.RTrim( Z1306PLiAceptad));
			GxWebStd.gx_hidden_field( context, "Z1349PLiCantDia", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1349PLiCantDia), 4, 0, ",", "")));
			// This is the only Z field holding a date-time, so it uses TToC with date and time
			// lengths (10 and 8) and both "/" and ":" separators. The other Z dates use DToC.
			GxWebStd.gx_hidden_field( context, "Z1346PLiFecModi", context.localUtil.TToC( Z1346PLiFecModi, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "Z1348PLiAnioGoz", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1348PLiAnioGoz), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Z1301PLiDias", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1301PLiDias), 6, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Z1302PLiFecInic", context.localUtil.DToC( Z1302PLiFecInic, 0, "/"));
			GxWebStd.gx_hidden_field( context, "Z1303PLiFecFin", context.localUtil.DToC( Z1303PLiFecFin, 0, "/"));
			GxWebStd.gx_hidden_field( context, "Z1304PLiFecRein", context.localUtil.DToC( Z1304PLiFecRein, 0, "/"));
			GxWebStd.gx_hidden_field( context, "Z1307PLiObsFun", StringUtil.RTrim( Z1307PLiObsFun));
			GxWebStd.gx_hidden_field( context, "Z1308PLiObsSupe", StringUtil.RTrim( Z1308PLiObsSupe));
			GxWebStd.gx_hidden_field( context, "Z1300TLicId", StringUtil.RTrim( Z1300TLicId));
			// The O-prefixed fields carry a second set of values for description, days, the three
			// dates, state, acceptance and both observation texts. Each comes from its O variable.
			GxWebStd.gx_hidden_field( context, "O1309TLicDes", StringUtil.RTrim( O1309TLicDes));
			GxWebStd.gx_hidden_field( context, "O1301PLiDias", StringUtil.LTrim( StringUtil.NToC( (decimal)(O1301PLiDias), 6, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "O1302PLiFecInic", context.localUtil.DToC( O1302PLiFecInic, 0, "/"));
			GxWebStd.gx_hidden_field( context, "O1303PLiFecFin", context.localUtil.DToC( O1303PLiFecFin, 0, "/"));
			GxWebStd.gx_hidden_field( context, "O1304PLiFecRein", context.localUtil.DToC( O1304PLiFecRein, 0, "/"));
			GxWebStd.gx_hidden_field( context, "O1305PLiEstado", StringUtil.RTrim( O1305PLiEstado));
			GxWebStd.gx_hidden_field( context, "O1306PLiAceptad", StringUtil.RTrim( O1306PLiAceptad));
			GxWebStd.gx_hidden_field( context, "O1307PLiObsFun", StringUtil.RTrim( O1307PLiObsFun));
			GxWebStd.gx_hidden_field( context, "O1308PLiObsSupe", StringUtil.RTrim( O1308PLiObsSupe));
			// The confirmation and modification flags travel as width-4 numbers, so a value of 1
			// arrives as "1" after the trim.
			GxWebStd.gx_hidden_field( context, "IsConfirmed", StringUtil.LTrim( StringUtil.NToC( (decimal)(IsConfirmed), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "IsModified", StringUtil.LTrim( StringUtil.NToC( (decimal)(IsModified), 4, 0, ",", "")));
			// The mode is sent twice, as "Mode" and as "vMODE". Each has its own gxhash_ token,
			// computed the same way over the formatted mode.
			GxWebStd.gx_hidden_field( context, "Mode", StringUtil.RTrim( Gx_mode));
			GxWebStd.gx_hidden_field( context, "gxhash_Mode", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")), context));
			// The N-prefixed fields copy the current A attribute values, not separate N variables.
			// Between them, the Z, O and N sets give three values per field.
			GxWebStd.gx_hidden_field( context, "N1307PLiObsFun", StringUtil.RTrim( A1307PLiObsFun));
			GxWebStd.gx_hidden_field( context, "N1308PLiObsSupe", StringUtil.RTrim( A1308PLiObsSupe));
			GxWebStd.gx_hidden_field( context, "N1302PLiFecInic", context.localUtil.DToC( A1302PLiFecInic, 0, "/"));
			GxWebStd.gx_hidden_field( context, "N1301PLiDias", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "N1303PLiFecFin", context.localUtil.DToC( A1303PLiFecFin, 0, "/"));
			GxWebStd.gx_hidden_field( context, "N1304PLiFecRein", context.localUtil.DToC( A1304PLiFecRein, 0, "/"));
			GxWebStd.gx_hidden_field( context, "N1306PLiAceptad", StringUtil.RTrim( A1306PLiAceptad));
			// From here on most variables are followed by a gxhash_ field. Its token is computed
			// over localUtil.Format with a picture (such as "ZZZ9" or "9"), not over the trimmed
			// text in the visible field. A check against it must format the value with the same
			// picture.
			GxWebStd.gx_hidden_field( context, "vMODE", StringUtil.RTrim( Gx_mode));
			GxWebStd.gx_hidden_field( context, "gxhash_vMODE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")), context));
			// Structured variables go through the ajax context rather than a plain input. Ajax
			// requests use ajax_rsp_assign_sdt_attri, and full page loads use
			// ajax_rsp_assign_hidden_sdt.
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTGLOBAL", AV19sdtGlobal);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTGLOBAL", AV19sdtGlobal);
			}
			// The token for the structured global variable is computed from the object itself
			// rather than from a formatted string.
			GxWebStd.gx_hidden_field( context, "gxhash_vSDTGLOBAL", GetSecureSignedToken( "", AV19sdtGlobal, context));
			// The one-digit flags use width 1 in NToC and the picture "9" for their token.
			GxWebStd.gx_hidden_field( context, "vHABILITACORREO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV42HabilitaCorreo), 1, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vHABILITACORREO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV42HabilitaCorreo), "9"), context));
			// A four-digit id uses width 4 in the field and the "ZZZ9" picture in its token. The
			// ten-digit ids further down use width 10 with "ZZZZZZZZZ9".
			GxWebStd.gx_hidden_field( context, "vFUNAID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV31FunAId), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vFUNAID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV31FunAId), "ZZZ9"), context));
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vCOL_FUNEMAIL", AV66col_FunEmail);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vCOL_FUNEMAIL", AV66col_FunEmail);
			}
			GxWebStd.gx_hidden_field( context, "gxhash_vCOL_FUNEMAIL", GetSecureSignedToken( "", AV66col_FunEmail, context));
			// The string variables for sender, mail settings, subject and bodies are RTrim'd into
			// the field. Their tokens use Format with an empty picture, also RTrim'd.
			GxWebStd.gx_hidden_field( context, "vNOMBREREMITENTE", StringUtil.RTrim( AV70NombreRemitente));
			GxWebStd.gx_hidden_field( context, "gxhash_vNOMBREREMITENTE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV70NombreRemitente, "")), context));
			GxWebStd.gx_hidden_field( context, "vDIRECCION", StringUtil.RTrim( AV38direccion));
			GxWebStd.gx_hidden_field( context, "gxhash_vDIRECCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV38direccion, "")), context));
			GxWebStd.gx_hidden_field( context, "vUSUARIO", StringUtil.RTrim( AV56usuario));
			GxWebStd.gx_hidden_field( context, "gxhash_vUSUARIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV56usuario, "")), context));
			GxWebStd.gx_hidden_field( context, "vPWD", StringUtil.RTrim( AV49pwd));
			GxWebStd.gx_hidden_field( context, "gxhash_vPWD", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV49pwd, "")), context));
			GxWebStd.gx_hidden_field( context, "vHOST", StringUtil.RTrim( AV43host));
			GxWebStd.gx_hidden_field( context, "gxhash_vHOST", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV43host, "")), context));
			GxWebStd.gx_hidden_field( context, "vAUTENTICA", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV35autentica), 1, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vAUTENTICA", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV35autentica), "9"), context));
			GxWebStd.gx_hidden_field( context, "vASUNTO", StringUtil.RTrim( AV34asunto));
			GxWebStd.gx_hidden_field( context, "gxhash_vASUNTO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV34asunto, "")), context));
			GxWebStd.gx_hidden_field( context, "vCUERPO", StringUtil.RTrim( AV36cuerpo));
			GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
			GxWebStd.gx_hidden_field( context, "vCUERPOHTML", StringUtil.RTrim( AV37cuerpoHTML));
			GxWebStd.gx_hidden_field( context, "gxhash_vCUERPOHTML", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV37cuerpoHTML, "")), context));
			GxWebStd.gx_hidden_field( context, "vPUERTOSMTP", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV48PuertoSMTP), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vPUERTOSMTP", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV48PuertoSMTP), "ZZZ9"), context));
			GxWebStd.gx_hidden_field( context, "vSSL_TLS", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV52SSL_TLS), 1, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vSSL_TLS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV52SSL_TLS), "9"), context));
			GxWebStd.gx_hidden_field( context, "vERROR", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV61error), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vERROR", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV61error), "ZZZ9"), context));
			GxWebStd.gx_hidden_field( context, "vARCHIVODETALLEENVIO", StringUtil.RTrim( AV58ArchivoDetalleEnvio));
			GxWebStd.gx_hidden_field( context, "gxhash_vARCHIVODETALLEENVIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV58ArchivoDetalleEnvio, "")), context));
			GxWebStd.gx_hidden_field( context, "vAUDDESCRIPCION", StringUtil.RTrim( AV16AudDescripcion));
			GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			// Booleans use gx_boolean_hidden_field, and their token is computed from the bool
			// value directly.
			GxWebStd.gx_boolean_hidden_field( context, "vTIENEMODULOMARCAS", AV69TieneModuloMarcas);
			GxWebStd.gx_hidden_field( context, "gxhash_vTIENEMODULOMARCAS", GetSecureSignedToken( "", AV69TieneModuloMarcas, context));
			GxWebStd.gx_hidden_field( context, "vPWD1", StringUtil.RTrim( AV50pwd1));
			GxWebStd.gx_hidden_field( context, "gxhash_vPWD1", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV50pwd1, "")), context));
			GxWebStd.gx_hidden_field( context, "vSUPID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV32SupId), 10, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vSUPID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV32SupId), "ZZZZZZZZZ9"), context));
			// The three structured variables vPAL, vVAL and vID follow the same ajax/full-page
			// split as above. Unlike the two collections before them, they get no gxhash_
			// companion.
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vPAL", AV47Pal);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vPAL", AV47Pal);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vVAL", AV57Val);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vVAL", AV57Val);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vID", AV44id);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vID", AV44id);
			}
			// Several variables in this block, such as vTLICFICCOD, vCOD_ERROR and
			// vPLIESTADODEFAULT, are sent without a token. Only those followed by a gxhash_ line
			// carry one.
			GxWebStd.gx_hidden_field( context, "vSUPNOMBRE", StringUtil.RTrim( AV55SupNombre));
			GxWebStd.gx_hidden_field( context, "gxhash_vSUPNOMBRE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV55SupNombre, "")), context));
			GxWebStd.gx_hidden_field( context, "vTLICFICCOD", StringUtil.RTrim( AV71TLicFicCod));
			// The error code travels as a plain width-4 number with no token.
			GxWebStd.gx_hidden_field( context, "vCOD_ERROR", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV73Cod_Error), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "vARCHIVOADJUNTO", StringUtil.RTrim( AV78ArchivoAdjunto));
			GxWebStd.gx_hidden_field( context, "gxhash_vARCHIVOADJUNTO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV78ArchivoAdjunto, "")), context));
			GxWebStd.gx_hidden_field( context, "vPLIDIAS", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV14PLiDias), 6, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vPLIDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV14PLiDias), "ZZZZZ9"), context));
			GxWebStd.gx_hidden_field( context, "vPLICORREL", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV12PLiCorrel), 10, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vPLICORREL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV12PLiCorrel), "ZZZZZZZZZ9"), context));
			// PLICORREL carries the record attribute A1299PLiCorrel, separate from the vPLICORREL
			// variable sent just above.
			GxWebStd.gx_hidden_field( context, "PLICORREL", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1299PLiCorrel), 10, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "vSUPERVISA", StringUtil.RTrim( AV23supervisa));
			GxWebStd.gx_hidden_field( context, "gxhash_vSUPERVISA", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV23supervisa, "")), context));
			GxWebStd.gx_hidden_field( context, "vPLIESTADODEFAULT", StringUtil.RTrim( AV25PLiEstadoDefault));
			// The screen indicator Gx_BScreen is sent as a single digit.
			GxWebStd.gx_hidden_field( context, "vGXBSCREEN", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gx_BScreen), 1, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "vPUEDEMODIFICARSOLICITUD", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV28puedeModificarSolicitud), 4, 0, ",", "")));
			// The attributes of the related type record (acceptance, kind, maximum count, the
			// count-days flag) are sent as plain fields with no tokens.
			GxWebStd.gx_hidden_field( context, "TLICREQACE", StringUtil.RTrim( A1313TLicReqAce));
			GxWebStd.gx_hidden_field( context, "TLICTIPO", StringUtil.RTrim( A1310TLicTipo));
			GxWebStd.gx_hidden_field( context, "TLICCANTMA", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1312TLicCantMa), 3, 0, ",", "")));
			GxWebStd.gx_boolean_hidden_field( context, "TLICCANTDI", A1347TLicCantDi);
			GxWebStd.gx_hidden_field( context, "PLICANTDIA", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1349PLiCantDia), 4, 0, ",", "")));
			// vANIO is sent with a "ZZZ9" token, while the PLIANIOGOZ attribute after it has none.
			GxWebStd.gx_hidden_field( context, "vANIO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV17anio), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vANIO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV17anio), "ZZZ9"), context));
			GxWebStd.gx_hidden_field( context, "PLIANIOGOZ", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1348PLiAnioGoz), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "vTLICID", StringUtil.RTrim( AV13TLicId));
			GxWebStd.gx_hidden_field( context, "gxhash_vTLICID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV13TLicId, "@!")), context));
			GxWebStd.gx_hidden_field( context, "TLICFECFIN", StringUtil.RTrim( A1311TLicFecFin));
			GxWebStd.gx_hidden_field( context, "vMSGERROR", StringUtil.RTrim( AV15msgError));
			// Date variables and attributes use DToC with format 0. vFECHACIERRE is the only date
			// here that also gets a token, computed from the date value itself.
			GxWebStd.gx_hidden_field( context, "vFECANIOHABILITADOAG", context.localUtil.DToC( AV24FecAnioHabilitadoAg, 0, "/"));
			GxWebStd.gx_hidden_field( context, "FUNFECINGR", context.localUtil.DToC( A145FunFecIngr, 0, "/"));
			GxWebStd.gx_hidden_field( context, "FUNFECBAJA", context.localUtil.DToC( A151FunFecBaja, 0, "/"));
			GxWebStd.gx_hidden_field( context, "vFECHACIERRE", context.localUtil.DToC( AV26fechaCierre, 0, "/"));
			GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV26fechaCierre, context));
			GxWebStd.gx_boolean_hidden_field( context, "TLICADDANO", A1395TLicAddAno);
			GxWebStd.gx_hidden_field( context, "vRETMSG", StringUtil.RTrim( AV29retMsg));
			GxWebStd.gx_hidden_field( context, "TLICFECDES", context.localUtil.DToC( A1396TLicFecDes, 0, "/"));
			GxWebStd.gx_hidden_field( context, "TLICFECHAS", context.localUtil.DToC( A1397TLicFecHas, 0, "/"));
			// The return counter fits in two digits, so it uses width 2.
			GxWebStd.gx_hidden_field( context, "vRETN", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV30RetN), 2, 0, ",", "")));
			// The person's name parts, position id and type description close the list as plain
			// fields.
			GxWebStd.gx_hidden_field( context, "FUNAPE2", StringUtil.RTrim( A88FunApe2));
			GxWebStd.gx_hidden_field( context, "FUNAPE1", StringUtil.RTrim( A87FunApe1));
			GxWebStd.gx_hidden_field( context, "FUNNOM2", StringUtil.RTrim( A86FunNom2));
			GxWebStd.gx_hidden_field( context, "FUNNOM1", StringUtil.RTrim( A85FunNom1));
			GxWebStd.gx_hidden_field( context, "FUNCARID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A125FunCarId), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "TLICDES", StringUtil.RTrim( A1309TLicDes));
			GxWebStd.gx_hidden_field( context, "TLICMAXDIA", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1398TLicMaxDia), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "TLICHMID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1498TLicHMId), 4, 0, ",", "")));
		}

		/// <summary>
		/// Closes the form. It sends all page hiddens, focus, encryption key, security token,
		/// components, server commands and state, in that order, before the closing tag, so all of
		/// them land inside the form.
		/// </summary>
		public override void RenderHtmlCloseForm( )
		{
			// This must run first so the page's own inputs precede the framework's state output.
			SendCloseFormHiddens( ) ;
			// The name of the control to focus is carried to the client as a hidden field.
			GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
			// The framework's own hidden data is sent in this fixed order, after the page fields
			// and before the closing tag.
			SendAjaxEncryptionKey();
			SendSecurityToken(sPrefix);
			SendComponentObjects();
			SendServerCommands();
			SendState();
			// On SPA requests output is switched off around the closing tag, so no "</form>" is
			// written. It is turned back on right after, so the scripts that follow are still
			// sent.
			if ( context.isSpaRequest( ) )
			{
				disableOutput();
			}
			// This closing tag is the only text written while output may be disabled.
			context.WriteHtmlTextNl( "</form>") ;
			if ( context.isSpaRequest( ) )
			{
				enableOutput();
			}
			// Scripts are included after the form is closed, whatever the request type.
			include_jscripts( ) ;
		}

		/// <summary>
		/// Runs the standalone startup, then reports whether this is an ajax call. The method
		/// returns 1 for an ajax call and 0 for a full request, and the same value is kept in
		/// gxajaxcallmode.
		/// </summary>
		public override short ExecuteStartEvent( )
		{
			standaloneStartup( ) ;
			// The bool is mapped to a short so the override can return it.
			gxajaxcallmode = (short)(isAjaxCallMode() ? 1 : 0);
			return gxajaxcallmode ;
		}

		/// <summary>
		/// Wraps whatever Draw writes in a div whose class depends on the form's class.
		/// </summary>
		public override void RenderHtmlContent( )
		{
			context.WriteHtmlText( "<div") ;
			// If Form.Class is blank after RTrim, "form-horizontal Form" is used instead. "-fx" is
			// then appended, so an empty class gives "gx-ct-body form-horizontal Form-fx" and
			// "Main" gives "gx-ct-body Main-fx".
			GxWebStd.ClassAttribute( context, "gx-ct-body "+((StringUtil.StrCmp(StringUtil.RTrim( Form.Class), "")==0) ? "form-horizontal Form" : Form.Class)+"-fx");
			context.WriteHtmlText( ">") ;
			// Draw writes the body between the opening and closing div, so it must run after the
			// ">" is written.
			Draw( ) ;
			context.WriteHtmlText( "</div>") ;
		}

		/// <summary>
		/// All incoming events are handed to Process.
		/// </summary>
		public override void DispatchEvents( )
		{
			Process();
		}

		/// <summary>
		/// Always reports that the page has an Enter event.
		/// </summary>
		public override bool HasEnterEvent( )
		{
			return true ;
		}

		/// <summary>
		/// Returns the page's Form, the same object whose Class RenderHtmlContent reads.
		/// </summary>
		public override GXWebForm GetForm( )
		{
			return Form ;
		}

		/// <summary>
		/// Builds a link back to this page with its nine key values encrypted into the query
		/// string. The key is decrypted from the GX_SESSION_ID cookie using the server key. The
		/// parameters are joined with commas, a checksum is appended and the whole string is
		/// encrypted.
		/// </summary>
		public override string GetSelfLink( )
		{
			// The cookie value is decrypted with the server key, and the result is used below as
			// the key for the query string.
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			// The page name is placed directly in front of the first value, with no separator.
			// With person id 123, the next value 5 and correlative 0, the text starts
			// "tplanlicencia.aspx123,5,0,". Numbers are left-trimmed to their widths, strings
			// RTrim'd and the closing date formatted by FormatDateParm, each URL-encoded.
			GXEncryptionTmp = "tplanlicencia.aspx"+UrlEncode(StringUtil.LTrimStr((decimal)(A81FunId),9,0))+","+UrlEncode(StringUtil.LTrimStr((decimal)(A82FunAL),4,0))+","+UrlEncode(StringUtil.LTrimStr((decimal)(AV12PLiCorrel),10,0))+","+UrlEncode(StringUtil.RTrim(AV13TLicId))+","+UrlEncode(StringUtil.LTrimStr((decimal)(AV14PLiDias),6,0))+","+UrlEncode(StringUtil.LTrimStr((decimal)(AV17anio),4,0))+","+UrlEncode(StringUtil.RTrim(Gx_mode))+","+UrlEncode(DateTimeUtil.FormatDateParm(AV26fechaCierre))+","+UrlEncode(StringUtil.RTrim(AV23supervisa));
			// The checksum of the parameter text is appended before encryption, so the text and
			// its checksum are encrypted together with the session-derived key and placed after
			// "?".
			return formatLink("tplanlicencia.aspx") + "?" + UriEncrypt64( GXEncryptionTmp + Crypto.CheckSum( GXEncryptionTmp, 6), GXKey);
		}

		/// <summary>
		/// This program name is a fixed string, independent of the link built above.
		/// </summary>
		public override String GetPgmname( )
		{
			return "TPlanLicencia" ;
		}

		/// <summary>
		/// This program description is likewise a fixed string.
		/// </summary>
		public override String GetPgmdesc( )
		{
			return "Licencia" ;
		}
	}
}

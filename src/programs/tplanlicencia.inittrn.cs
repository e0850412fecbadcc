/*
 * Sets up the transaction page tplanlicencia for each request by reading request parameters,
 * checking them and sending control to the matching handler. INITTRN reads the first parameter,
 * "FunId", and compares its decrypted form with a fixed set of command names. Each named AJAX
 * command loads its own parameters into the shared A- and AV- fields and echoes them to the
 * client. It then checks the call and passes those fields to an XC_, GX or gxLoad_ method. Any
 * other request goes through session and query-string checks, then parameter parsing and control
 * setup before the page is rendered.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Mail;
using GeneXus.Programs;
using GeneXus.Utils;
using System;
using System.Web;
namespace GeneXus.Programs
{
	public partial class tplanlicencia : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Runs once per request before any rendering, choosing one path from the first parameter.
		/// Each AJAX branch returns early with GxWebError set to 1 when IsValidAjaxCall fails.
		/// Otherwise it ends by calling exactly one handler. The final else branch leaves
		/// GxWebError at 1 and writes a 403 page when the session cookie or the encrypted query
		/// string is rejected. It does not return at that point, so later setup still runs and
		/// callers must inspect GxWebError.
		/// </summary>
		protected void INITTRN()
		{
			// Properties are initialized before any parameter is read, so values read below
			// overwrite defaults rather than being reset by them.
			initialize_properties();
			entryPointCalled = false;
			// The first parameter doubles as a command selector and as the FunId key value,
			// depending on which branch matches below.
			gxfirstwebparm = GetFirstPar( "FunId");
			// The raw value is kept because DecryptAjaxCall may change it, and a plain page
			// request restores the raw value in the final else branch.
			gxfirstwebparm_bkp = gxfirstwebparm;
			gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm) ;
			// The current JavaScript-output state is saved so that it can be switched back on
			// later only if it was on to begin with. For single-page-app requests it is switched
			// off meanwhile.
			toggleJsOutput = isJsOutputEnabled( );
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			// Generic dynamic call: the mode is set to AJAX before validation, and the next
			// request parameter is handed to dyncall.
			if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
			{
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				dyncall( GetNextPar( )) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxJX_Action41") == 0 )
			{
				// The decimal from NumberUtil.Val is cast to int; a value outside the int range
				// makes the C# decimal conversion throw OverflowException rather than wrap.
				A81FunId = (int)(NumberUtil.Val( GetPar( "FunId"), "."));
				// The paired n-prefixed flag is cleared each time its attribute receives a value
				// from the request. Every attribute with such a flag follows this pattern below.
				n81FunId = false;
				// LTrimStr with length 9 and 0 decimals matches the nine-position mask used for
				// the signed token on the next line. For example, FunId 1234 is echoed as "1234".
				AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
				// A signed token of the formatted FunId is written to a hidden field, tying the
				// value on the page to a server-side signature. FunAL, anio, fechaCierre,
				// supervisa, the PLiCorrel variable and FunAId get the same treatment wherever
				// they are read.
				GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
				// FunAL is narrowed to short. Input above 32767, such as "40000", raises
				// OverflowException during the decimal-to-short conversion.
				A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
				n82FunAL = false;
				AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
				// TLicFecFin is kept as text and not parsed as a date, unlike the PLiFec fields.
				A1311TLicFecFin = GetPar( "TLicFecFin");
				n1311TLicFecFin = false;
				AssignAttri("", false, "A1311TLicFecFin", A1311TLicFecFin);
				// Dates come through ParseDateParm and are echoed back in the "99/99/99" picture,
				// so the client sees a two-digit year form.
				A1302PLiFecInic = context.localUtil.ParseDateParm( GetPar( "PLiFecInic"));
				n1302PLiFecInic = false;
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				// Action 41 needs only the key pair, TLicFecFin and PLiFecInic.
				XC_41_3I128( A81FunId, A82FunAL, A1311TLicFecFin, A1302PLiFecInic) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxJX_Action53") == 0 )
			{
				// Actions 53 to 57 read the same fourteen values in the same order, including the
				// Mode string. They differ only in which XC_ handler receives them, so a new
				// parameter must be added to all five branches and their handlers alike.
				Gx_mode = GetPar( "Mode");
				AssignAttri("", false, "Gx_mode", Gx_mode);
				A81FunId = (int)(NumberUtil.Val( GetPar( "FunId"), "."));
				n81FunId = false;
				AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
				A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
				n82FunAL = false;
				AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
				// PLiCorrel is read into the A1299 attribute here and has no n flag and no signed
				// hidden token. Action 61 uses the AV12 variable with a token instead.
				A1299PLiCorrel = (long)(NumberUtil.Val( GetPar( "PLiCorrel"), "."));
				AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
				A1300TLicId = GetPar( "TLicId");
				n1300TLicId = false;
				AssignAttri("", false, "A1300TLicId", A1300TLicId);
				A1311TLicFecFin = GetPar( "TLicFecFin");
				n1311TLicFecFin = false;
				AssignAttri("", false, "A1311TLicFecFin", A1311TLicFecFin);
				// anio and diasGenerados are AV variables with no n flags. Only anio is signed.
				AV17anio = (short)(NumberUtil.Val( GetPar( "anio"), "."));
				AssignAttri("", false, "AV17anio", StringUtil.LTrimStr( (decimal)(AV17anio), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_vANIO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV17anio), "ZZZ9"), context));
				A1349PLiCantDia = (short)(NumberUtil.Val( GetPar( "PLiCantDia"), "."));
				n1349PLiCantDia = false;
				AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
				AV8diasGenerados = (short)(NumberUtil.Val( GetPar( "diasGenerados"), "."));
				AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
				A1305PLiEstado = GetPar( "PLiEstado");
				n1305PLiEstado = false;
				AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
				A1301PLiDias = (int)(NumberUtil.Val( GetPar( "PLiDias"), "."));
				n1301PLiDias = false;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				A1302PLiFecInic = context.localUtil.ParseDateParm( GetPar( "PLiFecInic"));
				n1302PLiFecInic = false;
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				A1303PLiFecFin = context.localUtil.ParseDateParm( GetPar( "PLiFecFin"));
				n1303PLiFecFin = false;
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				A1304PLiFecRein = context.localUtil.ParseDateParm( GetPar( "PLiFecRein"));
				n1304PLiFecRein = false;
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				// Argument order must match the XC_53 signature exactly, because all parameters
				// are positional and several share types (short, string, date).
				XC_53_3I128( Gx_mode, A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, A1301PLiDias, A1302PLiFecInic, A1303PLiFecFin, A1304PLiFecRein) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxJX_Action54") == 0 )
			{
				// Same parameter set as action 53; see that branch for the shared order.
				Gx_mode = GetPar( "Mode");
				AssignAttri("", false, "Gx_mode", Gx_mode);
				A81FunId = (int)(NumberUtil.Val( GetPar( "FunId"), "."));
				n81FunId = false;
				AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
				A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
				n82FunAL = false;
				AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
				A1299PLiCorrel = (long)(NumberUtil.Val( GetPar( "PLiCorrel"), "."));
				AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
				A1300TLicId = GetPar( "TLicId");
				n1300TLicId = false;
				AssignAttri("", false, "A1300TLicId", A1300TLicId);
				A1311TLicFecFin = GetPar( "TLicFecFin");
				n1311TLicFecFin = false;
				AssignAttri("", false, "A1311TLicFecFin", A1311TLicFecFin);
				AV17anio = (short)(NumberUtil.Val( GetPar( "anio"), "."));
				AssignAttri("", false, "AV17anio", StringUtil.LTrimStr( (decimal)(AV17anio), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_vANIO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV17anio), "ZZZ9"), context));
				A1349PLiCantDia = (short)(NumberUtil.Val( GetPar( "PLiCantDia"), "."));
				n1349PLiCantDia = false;
				AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
				AV8diasGenerados = (short)(NumberUtil.Val( GetPar( "diasGenerados"), "."));
				AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
				A1305PLiEstado = GetPar( "PLiEstado");
				n1305PLiEstado = false;
				AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
				A1301PLiDias = (int)(NumberUtil.Val( GetPar( "PLiDias"), "."));
				n1301PLiDias = false;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				A1302PLiFecInic = context.localUtil.ParseDateParm( GetPar( "PLiFecInic"));
				n1302PLiFecInic = false;
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				A1303PLiFecFin = context.localUtil.ParseDateParm( GetPar( "PLiFecFin"));
				n1303PLiFecFin = false;
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				A1304PLiFecRein = context.localUtil.ParseDateParm( GetPar( "PLiFecRein"));
				n1304PLiFecRein = false;
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				XC_54_3I128( Gx_mode, A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, A1301PLiDias, A1302PLiFecInic, A1303PLiFecFin, A1304PLiFecRein) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxJX_Action55") == 0 )
			{
				// Same parameter set as action 53, passed on to XC_55.
				Gx_mode = GetPar( "Mode");
				AssignAttri("", false, "Gx_mode", Gx_mode);
				A81FunId = (int)(NumberUtil.Val( GetPar( "FunId"), "."));
				n81FunId = false;
				AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
				A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
				n82FunAL = false;
				AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
				A1299PLiCorrel = (long)(NumberUtil.Val( GetPar( "PLiCorrel"), "."));
				AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
				A1300TLicId = GetPar( "TLicId");
				n1300TLicId = false;
				AssignAttri("", false, "A1300TLicId", A1300TLicId);
				A1311TLicFecFin = GetPar( "TLicFecFin");
				n1311TLicFecFin = false;
				AssignAttri("", false, "A1311TLicFecFin", A1311TLicFecFin);
				AV17anio = (short)(NumberUtil.Val( GetPar( "anio"), "."));
				AssignAttri("", false, "AV17anio", StringUtil.LTrimStr( (decimal)(AV17anio), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_vANIO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV17anio), "ZZZ9"), context));
				A1349PLiCantDia = (short)(NumberUtil.Val( GetPar( "PLiCantDia"), "."));
				n1349PLiCantDia = false;
				AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
				AV8diasGenerados = (short)(NumberUtil.Val( GetPar( "diasGenerados"), "."));
				AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
				A1305PLiEstado = GetPar( "PLiEstado");
				n1305PLiEstado = false;
				AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
				A1301PLiDias = (int)(NumberUtil.Val( GetPar( "PLiDias"), "."));
				n1301PLiDias = false;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				A1302PLiFecInic = context.localUtil.ParseDateParm( GetPar( "PLiFecInic"));
				n1302PLiFecInic = false;
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				A1303PLiFecFin = context.localUtil.ParseDateParm( GetPar( "PLiFecFin"));
				n1303PLiFecFin = false;
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				A1304PLiFecRein = context.localUtil.ParseDateParm( GetPar( "PLiFecRein"));
				n1304PLiFecRein = false;
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				XC_55_3I128( Gx_mode, A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, A1301PLiDias, A1302PLiFecInic, A1303PLiFecFin, A1304PLiFecRein) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxJX_Action56") == 0 )
			{
				// Same parameter set as action 53, passed on to XC_56.
				Gx_mode = GetPar( "Mode");
				AssignAttri("", false, "Gx_mode", Gx_mode);
				A81FunId = (int)(NumberUtil.Val( GetPar( "FunId"), "."));
				n81FunId = false;
				AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
				A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
				n82FunAL = false;
				AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
				A1299PLiCorrel = (long)(NumberUtil.Val( GetPar( "PLiCorrel"), "."));
				AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
				A1300TLicId = GetPar( "TLicId");
				n1300TLicId = false;
				AssignAttri("", false, "A1300TLicId", A1300TLicId);
				A1311TLicFecFin = GetPar( "TLicFecFin");
				n1311TLicFecFin = false;
				AssignAttri("", false, "A1311TLicFecFin", A1311TLicFecFin);
				AV17anio = (short)(NumberUtil.Val( GetPar( "anio"), "."));
				AssignAttri("", false, "AV17anio", StringUtil.LTrimStr( (decimal)(AV17anio), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_vANIO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV17anio), "ZZZ9"), context));
				A1349PLiCantDia = (short)(NumberUtil.Val( GetPar( "PLiCantDia"), "."));
				n1349PLiCantDia = false;
				AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
				AV8diasGenerados = (short)(NumberUtil.Val( GetPar( "diasGenerados"), "."));
				AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
				A1305PLiEstado = GetPar( "PLiEstado");
				n1305PLiEstado = false;
				AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
				A1301PLiDias = (int)(NumberUtil.Val( GetPar( "PLiDias"), "."));
				n1301PLiDias = false;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				A1302PLiFecInic = context.localUtil.ParseDateParm( GetPar( "PLiFecInic"));
				n1302PLiFecInic = false;
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				A1303PLiFecFin = context.localUtil.ParseDateParm( GetPar( "PLiFecFin"));
				n1303PLiFecFin = false;
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				A1304PLiFecRein = context.localUtil.ParseDateParm( GetPar( "PLiFecRein"));
				n1304PLiFecRein = false;
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				XC_56_3I128( Gx_mode, A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, A1301PLiDias, A1302PLiFecInic, A1303PLiFecFin, A1304PLiFecRein) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxJX_Action57") == 0 )
			{
				// Same parameter set as action 53, passed on to XC_57.
				Gx_mode = GetPar( "Mode");
				AssignAttri("", false, "Gx_mode", Gx_mode);
				A81FunId = (int)(NumberUtil.Val( GetPar( "FunId"), "."));
				n81FunId = false;
				AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
				A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
				n82FunAL = false;
				AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
				A1299PLiCorrel = (long)(NumberUtil.Val( GetPar( "PLiCorrel"), "."));
				AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
				A1300TLicId = GetPar( "TLicId");
				n1300TLicId = false;
				AssignAttri("", false, "A1300TLicId", A1300TLicId);
				A1311TLicFecFin = GetPar( "TLicFecFin");
				n1311TLicFecFin = false;
				AssignAttri("", false, "A1311TLicFecFin", A1311TLicFecFin);
				AV17anio = (short)(NumberUtil.Val( GetPar( "anio"), "."));
				AssignAttri("", false, "AV17anio", StringUtil.LTrimStr( (decimal)(AV17anio), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_vANIO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV17anio), "ZZZ9"), context));
				A1349PLiCantDia = (short)(NumberUtil.Val( GetPar( "PLiCantDia"), "."));
				n1349PLiCantDia = false;
				AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
				AV8diasGenerados = (short)(NumberUtil.Val( GetPar( "diasGenerados"), "."));
				AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
				A1305PLiEstado = GetPar( "PLiEstado");
				n1305PLiEstado = false;
				AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
				A1301PLiDias = (int)(NumberUtil.Val( GetPar( "PLiDias"), "."));
				n1301PLiDias = false;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				A1302PLiFecInic = context.localUtil.ParseDateParm( GetPar( "PLiFecInic"));
				n1302PLiFecInic = false;
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				A1303PLiFecFin = context.localUtil.ParseDateParm( GetPar( "PLiFecFin"));
				n1303PLiFecFin = false;
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				A1304PLiFecRein = context.localUtil.ParseDateParm( GetPar( "PLiFecRein"));
				n1304PLiFecRein = false;
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				XC_57_3I128( Gx_mode, A81FunId, A82FunAL, A1299PLiCorrel, A1300TLicId, A1311TLicFecFin, AV17anio, A1349PLiCantDia, AV8diasGenerados, A1305PLiEstado, A1301PLiDias, A1302PLiFecInic, A1303PLiFecFin, A1304PLiFecRein) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxJX_Action58") == 0 )
			{
				// Action 58 reads a different set in a different order: it adds fechaCierre and
				// drops TLicFecFin, PLiFecRein and diasGenerados. Its read order does not have to
				// match the handler call, but the call itself must follow XC_58's signature.
				Gx_mode = GetPar( "Mode");
				AssignAttri("", false, "Gx_mode", Gx_mode);
				A81FunId = (int)(NumberUtil.Val( GetPar( "FunId"), "."));
				n81FunId = false;
				AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
				A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
				n82FunAL = false;
				AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
				A1300TLicId = GetPar( "TLicId");
				n1300TLicId = false;
				AssignAttri("", false, "A1300TLicId", A1300TLicId);
				AV17anio = (short)(NumberUtil.Val( GetPar( "anio"), "."));
				AssignAttri("", false, "AV17anio", StringUtil.LTrimStr( (decimal)(AV17anio), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_vANIO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV17anio), "ZZZ9"), context));
				A1299PLiCorrel = (long)(NumberUtil.Val( GetPar( "PLiCorrel"), "."));
				AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
				A1349PLiCantDia = (short)(NumberUtil.Val( GetPar( "PLiCantDia"), "."));
				n1349PLiCantDia = false;
				AssignAttri("", false, "A1349PLiCantDia", StringUtil.LTrimStr( (decimal)(A1349PLiCantDia), 4, 0));
				A1301PLiDias = (int)(NumberUtil.Val( GetPar( "PLiDias"), "."));
				n1301PLiDias = false;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				A1302PLiFecInic = context.localUtil.ParseDateParm( GetPar( "PLiFecInic"));
				n1302PLiFecInic = false;
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				A1303PLiFecFin = context.localUtil.ParseDateParm( GetPar( "PLiFecFin"));
				n1303PLiFecFin = false;
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				// fechaCierre is signed from the date value itself rather than a formatted string,
				// unlike the numeric fields.
				AV26fechaCierre = context.localUtil.ParseDateParm( GetPar( "fechaCierre"));
				AssignAttri("", false, "AV26fechaCierre", context.localUtil.Format(AV26fechaCierre, "99/99/99"));
				GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV26fechaCierre, context));
				A1305PLiEstado = GetPar( "PLiEstado");
				n1305PLiEstado = false;
				AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				XC_58_3I128( Gx_mode, A81FunId, A82FunAL, A1300TLicId, AV17anio, A1299PLiCorrel, A1349PLiCantDia, A1301PLiDias, A1302PLiFecInic, A1303PLiFecFin, AV26fechaCierre, A1305PLiEstado) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxJX_Action61") == 0 )
			{
				// Action 61 works with the licence-type bounds TLicMaxDia, TLicFecDes and
				// TLicFecHas, plus supervisa. It takes PLiCorrel from the AV12 variable rather
				// than the attribute.
				A81FunId = (int)(NumberUtil.Val( GetPar( "FunId"), "."));
				n81FunId = false;
				AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
				A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
				n82FunAL = false;
				AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
				AV12PLiCorrel = (long)(NumberUtil.Val( GetPar( "PLiCorrel"), "."));
				AssignAttri("", false, "AV12PLiCorrel", StringUtil.LTrimStr( (decimal)(AV12PLiCorrel), 10, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_vPLICORREL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV12PLiCorrel), "ZZZZZZZZZ9"), context));
				A1300TLicId = GetPar( "TLicId");
				n1300TLicId = false;
				AssignAttri("", false, "A1300TLicId", A1300TLicId);
				A1311TLicFecFin = GetPar( "TLicFecFin");
				n1311TLicFecFin = false;
				AssignAttri("", false, "A1311TLicFecFin", A1311TLicFecFin);
				A1302PLiFecInic = context.localUtil.ParseDateParm( GetPar( "PLiFecInic"));
				n1302PLiFecInic = false;
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				A1303PLiFecFin = context.localUtil.ParseDateParm( GetPar( "PLiFecFin"));
				n1303PLiFecFin = false;
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				A1398TLicMaxDia = (short)(NumberUtil.Val( GetPar( "TLicMaxDia"), "."));
				n1398TLicMaxDia = false;
				AssignAttri("", false, "A1398TLicMaxDia", StringUtil.LTrimStr( (decimal)(A1398TLicMaxDia), 4, 0));
				A1396TLicFecDes = context.localUtil.ParseDateParm( GetPar( "TLicFecDes"));
				n1396TLicFecDes = false;
				AssignAttri("", false, "A1396TLicFecDes", context.localUtil.Format(A1396TLicFecDes, "99/99/99"));
				A1397TLicFecHas = context.localUtil.ParseDateParm( GetPar( "TLicFecHas"));
				n1397TLicFecHas = false;
				AssignAttri("", false, "A1397TLicFecHas", context.localUtil.Format(A1397TLicFecHas, "99/99/99"));
				A1301PLiDias = (int)(NumberUtil.Val( GetPar( "PLiDias"), "."));
				n1301PLiDias = false;
				AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
				AV23supervisa = GetPar( "supervisa");
				AssignAttri("", false, "AV23supervisa", AV23supervisa);
				// The supervisa token is built from the right-trimmed formatted string, so
				// trailing blanks do not change the signature.
				GxWebStd.gx_hidden_field( context, "gxhash_vSUPERVISA", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV23supervisa, "")), context));
				A1304PLiFecRein = context.localUtil.ParseDateParm( GetPar( "PLiFecRein"));
				n1304PLiFecRein = false;
				AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				XC_61_3I128( A81FunId, A82FunAL, AV12PLiCorrel, A1300TLicId, A1311TLicFecFin, A1302PLiFecInic, A1303PLiFecFin, A1398TLicMaxDia, A1396TLicFecDes, A1397TLicFecHas, A1301PLiDias, AV23supervisa, A1304PLiFecRein) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxJX_Action63") == 0 )
			{
				// Action 63 passes the key pair, the two PLiFec dates, FunAId and supervisa to
				// XC_63.
				A81FunId = (int)(NumberUtil.Val( GetPar( "FunId"), "."));
				n81FunId = false;
				AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
				A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
				n82FunAL = false;
				AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
				A1302PLiFecInic = context.localUtil.ParseDateParm( GetPar( "PLiFecInic"));
				n1302PLiFecInic = false;
				AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
				A1303PLiFecFin = context.localUtil.ParseDateParm( GetPar( "PLiFecFin"));
				n1303PLiFecFin = false;
				AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
				// FunAId is read into a short variable and signed with the four-position "ZZZ9"
				// mask, matching LTrimStr length 4.
				AV31FunAId = (short)(NumberUtil.Val( GetPar( "FunAId"), "."));
				AssignAttri("", false, "AV31FunAId", StringUtil.LTrimStr( (decimal)(AV31FunAId), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_vFUNAID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV31FunAId), "ZZZ9"), context));
				AV23supervisa = GetPar( "supervisa");
				AssignAttri("", false, "AV23supervisa", AV23supervisa);
				GxWebStd.gx_hidden_field( context, "gxhash_vSUPERVISA", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV23supervisa, "")), context));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				XC_63_3I128( A81FunId, A82FunAL, A1302PLiFecInic, A1303PLiFecFin, AV31FunAId, AV23supervisa) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxAggSel20_PLICANTDIA") == 0 )
			{
				A1300TLicId = GetPar( "TLicId");
				n1300TLicId = false;
				AssignAttri("", false, "A1300TLicId", A1300TLicId);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				GX20ASAPLICANTDIA3I128( A1300TLicId) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxAggSel21_vDIASGENERADOS") == 0 )
			{
				A81FunId = (int)(NumberUtil.Val( GetPar( "FunId"), "."));
				n81FunId = false;
				AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
				A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
				n82FunAL = false;
				AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
				A1300TLicId = GetPar( "TLicId");
				n1300TLicId = false;
				AssignAttri("", false, "A1300TLicId", A1300TLicId);
				AV17anio = (short)(NumberUtil.Val( GetPar( "anio"), "."));
				AssignAttri("", false, "AV17anio", StringUtil.LTrimStr( (decimal)(AV17anio), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_vANIO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV17anio), "ZZZ9"), context));
				AV26fechaCierre = context.localUtil.ParseDateParm( GetPar( "fechaCierre"));
				AssignAttri("", false, "AV26fechaCierre", context.localUtil.Format(AV26fechaCierre, "99/99/99"));
				GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV26fechaCierre, context));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				GX21ASADIASGENERADOS3I128( A81FunId, A82FunAL, A1300TLicId, AV17anio, AV26fechaCierre) ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_68") == 0 )
			{
				A1300TLicId = GetPar( "TLicId");
				n1300TLicId = false;
				AssignAttri("", false, "A1300TLicId", A1300TLicId);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_68( A1300TLicId) ;
			}
			else
			{
				// Partial AJAX event: the first parameter is read again from FunId after
				// validation, because the decrypted command name in gxfirstwebparm is no longer
				// useful.
				if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
				{
					setAjaxEventMode();
					if ( ! IsValidAjaxCall( true) )
					{
						GxWebError = 1;
						return  ;
					}
					gxfirstwebparm = GetFirstPar( "FunId");
				}
				else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
				{
					if ( ! IsValidAjaxCall( true) )
					{
						GxWebError = 1;
						return  ;
					}
					gxfirstwebparm = GetFirstPar( "FunId");
				}
				else
				{
					// Plain page request: validation is called with false, and the raw undecrypted
					// first parameter saved earlier is restored.
					if ( ! IsValidAjaxCall( false) )
					{
						GxWebError = 1;
						return  ;
					}
					gxfirstwebparm = gxfirstwebparm_bkp;
				}
				// JavaScript output is turned back on only if it was on before the earlier
				// disable, and only for single-page-app requests.
				if ( toggleJsOutput )
				{
					if ( context.isSpaRequest( ) )
					{
						enableJsOutput();
					}
				}
				// The session key used to decrypt the query string comes from the GX_SESSION_ID
				// cookie, decrypted with the server key.
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
				// An absent or blank session cookie gives a 403 page and sets GxWebError. That
				// error then blocks the query-string decryption below.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
				{
					GxWebError = 1;
					context.HttpContext.Response.StatusDescription = 403.ToString();
					context.HttpContext.Response.StatusCode = 403;
					context.WriteHtmlText( "<title>403 Forbidden</title>");
					context.WriteHtmlText( "<h1>403 Forbidden</h1>");
					context.WriteHtmlText( "<p /><hr />");
					GXUtil.WriteLog("send_http_error_code " + 403.ToString());
				}
				// The encrypted query string is only handled for non-AJAX requests with a
				// non-empty query and no earlier error.
				if ( ( StringUtil.StrCmp(context.GetRequestQueryString( ), "") != 0 ) && ( GxWebError == 0 ) && ! ( isAjaxCallMode( ) || isFullAjaxMode( ) ) )
				{
					GXDecQS = UriDecrypt64( context.GetRequestQueryString( ), GXKey);
					// The last six characters must equal the six-character checksum of the rest,
					// and the rest must start with "tplanlicencia.aspx" (18 characters). For
					// example, a 40-character decrypted string checks characters 35 to 40 against
					// the checksum of the first 34.
					if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "tplanlicencia.aspx")), "tplanlicencia.aspx") == 0 ) )
					{
						// Only the part after the page name and before the checksum becomes the
						// query string. With a 40-character decrypted string that is 34 minus 18,
						// or 16 characters.
						SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "tplanlicencia.aspx"))));
					}
					else
					{
						// A checksum mismatch or a different page prefix gives the same 403 page
						// as a missing session cookie.
						GxWebError = 1;
						context.HttpContext.Response.StatusDescription = 403.ToString();
						context.HttpContext.Response.StatusCode = 403;
						context.WriteHtmlText( "<title>403 Forbidden</title>");
						context.WriteHtmlText( "<h1>403 Forbidden</h1>");
						context.WriteHtmlText( "<p /><hr />");
						GXUtil.WriteLog("send_http_error_code " + 403.ToString());
					}
				}
				// Regular page loads parse the key and context parameters again from the
				// now-restored query string into the page fields.
				if ( ! ( isAjaxCallMode( ) || isFullAjaxMode( ) ) )
				{
					entryPointCalled = false ;
					gxfirstwebparm = GetFirstPar( "FunId");
					toggleJsOutput = isJsOutputEnabled( );
					if ( context.isSpaRequest( ) )
					{
						disableJsOutput();
					}
					if ( ! entryPointCalled && ! ( isAjaxCallMode( ) || isFullAjaxMode( ) ) )
					{
						// The first parameter is parsed as FunId, with the same int overflow
						// behaviour noted above.
						A81FunId = (int)(NumberUtil.Val( gxfirstwebparm, "."));
						n81FunId = false;
						AssignAttri("", false, "A81FunId", StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
						GxWebStd.gx_hidden_field( context, "gxhash_FUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9"), context));
						// When the first parameter is the literal "viewer", none of the remaining
						// parameters are read, so those fields keep their initialized values.
						if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") != 0 )
						{
							A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
							n82FunAL = false;
							AssignAttri("", false, "A82FunAL", StringUtil.LTrimStr( (decimal)(A82FunAL), 4, 0));
							GxWebStd.gx_hidden_field( context, "gxhash_FUNAL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(A82FunAL), "ZZZ9"), context));
							// The page-entry parameters go into AV variables (PLiCorrel, TLicId,
							// PLiDias) rather than attributes, and each is signed. TLicId is
							// signed using the "@!" picture.
							AV12PLiCorrel = (long)(NumberUtil.Val( GetPar( "PLiCorrel"), "."));
							AssignAttri("", false, "AV12PLiCorrel", StringUtil.LTrimStr( (decimal)(AV12PLiCorrel), 10, 0));
							GxWebStd.gx_hidden_field( context, "gxhash_vPLICORREL", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV12PLiCorrel), "ZZZZZZZZZ9"), context));
							AV13TLicId = GetPar( "TLicId");
							AssignAttri("", false, "AV13TLicId", AV13TLicId);
							GxWebStd.gx_hidden_field( context, "gxhash_vTLICID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV13TLicId, "@!")), context));
							AV14PLiDias = (int)(NumberUtil.Val( GetPar( "PLiDias"), "."));
							AssignAttri("", false, "AV14PLiDias", StringUtil.LTrimStr( (decimal)(AV14PLiDias), 6, 0));
							GxWebStd.gx_hidden_field( context, "gxhash_vPLIDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV14PLiDias), "ZZZZZ9"), context));
							AV17anio = (short)(NumberUtil.Val( GetPar( "anio"), "."));
							AssignAttri("", false, "AV17anio", StringUtil.LTrimStr( (decimal)(AV17anio), 4, 0));
							GxWebStd.gx_hidden_field( context, "gxhash_vANIO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV17anio), "ZZZ9"), context));
							// Mode is read here without a signed token, as in the AJAX branches.
							Gx_mode = GetPar( "Mode");
							AssignAttri("", false, "Gx_mode", Gx_mode);
							AV26fechaCierre = context.localUtil.ParseDateParm( GetPar( "fechaCierre"));
							AssignAttri("", false, "AV26fechaCierre", context.localUtil.Format(AV26fechaCierre, "99/99/99"));
							GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV26fechaCierre, context));
							AV23supervisa = GetPar( "supervisa");
							AssignAttri("", false, "AV23supervisa", AV23supervisa);
							GxWebStd.gx_hidden_field( context, "gxhash_vSUPERVISA", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV23supervisa, "")), context));
						}
					}
					if ( toggleJsOutput )
					{
						if ( context.isSpaRequest( ) )
						{
							enableJsOutput();
						}
					}
				}
				// Web controls are initialized with JavaScript output suppressed for
				// single-page-app requests, then restored under the same condition as before.
				toggleJsOutput = isJsOutputEnabled( );
				if ( context.isSpaRequest( ) )
				{
					disableJsOutput();
				}
				init_web_controls( ) ;
				if ( toggleJsOutput )
				{
					if ( context.isSpaRequest( ) )
					{
						enableJsOutput();
					}
				}
				// Meta tags are only added for full page loads, not single-page-app fragments.
				if ( ! context.isSpaRequest( ) )
				{
					if ( context.ExposeMetadata( ) )
					{
						Form.Meta.addItem("generator", "GeneXus .NET Framework 17_0_9-159740", 0) ;
					}
					Form.Meta.addItem("description", "Licencia", 0) ;
				}
				// These context fields are reset before the page runs its events, so no redirect
				// location or handled flag carries over.
				context.wjLoc = "";
				context.nUserReturn = 0;
				context.wbHandled = 0;
				if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
				{
				}
				if ( ! context.isAjaxRequest( ) )
				{
					// On a full non-AJAX load, initial focus goes to the TLicId combo box.
					GX_FocusControl = cmbTLicId_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
				wbErr = false;
				context.SetDefaultTheme("FennovanCarmine");
				// The current URL is pushed server-side only when the client context reports no
				// local storage support.
				if ( ! context.IsLocalStorageSupported( ) )
				{
					context.PushCurrentUrl();
				}
			}
		}
	}
}

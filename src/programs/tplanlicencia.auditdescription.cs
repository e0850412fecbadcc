/*
 * Builds the text of an audit entry in AV16AudDescripcion from the record's A-prefixed values and
 * republishes it after every change. S122 appends a comma-led, labelled piece for each field that
 * holds a value. The type description is the one field appended unconditionally. S142 starts from
 * an empty string and lists only the fields whose current A value differs from its O-prefixed
 * counterpart. It then puts a header naming the funcionario in front. Both routines share
 * AV16AudDescripcion and the returnInSub flag. After each assignment they call AssignAttri and
 * rewrite the hidden field gxhash_vAUDDESCRIPCION with a signed token of the right-trimmed value,
 * so the token always matches the latest text.
 */
using System;
using System.Drawing.Imaging;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;


namespace GeneXus.Programs {
	public partial class tplanlicencia : GXDataArea , System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Appends every filled field to whatever AV16AudDescripcion already holds. Each piece
		/// begins with ", ", so the caller is expected to have put leading text there first; on an
		/// empty start the result would open with a comma.
		/// </summary>
		protected void S122( )
		{
			// Clears the shared returnInSub flag on entry; nothing later in this routine sets it
			// again.
			returnInSub = false;
			// The type description is appended without any emptiness test and is trimmed on both
			// sides, e.g. "X" plus " Anual " gives "X, Tipo de licencia = Anual".
			AV16AudDescripcion = AV16AudDescripcion + ", Tipo de licencia = " + StringUtil.Trim( A1309TLicDes);
			AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
			// The signed token is regenerated after each change, so the hidden field always
			// carries the hash of the current, right-trimmed text rather than an earlier partial
			// one.
			GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			// A day count of zero is treated as "not filled" and leaves no trace in the text.
			if ( ! (0==A1301PLiDias) )
			{
				// Str renders the count with width 6 and no decimals and the result is not
				// trimmed, unlike the funcionario id in S142.
				AV16AudDescripcion = AV16AudDescripcion + ", Días = " + StringUtil.Str( (decimal)(A1301PLiDias), 6, 0);
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// DateTime.MinValue stands for an empty date, so unset dates are skipped.
			if ( ! (DateTime.MinValue==A1302PLiFecInic) )
			{
				// The date is turned into text by DToC with "/" as separator, using the same call
				// as the other two dates.
				AV16AudDescripcion = AV16AudDescripcion + ", Fecha inicio = " + context.localUtil.DToC( A1302PLiFecInic, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! (DateTime.MinValue==A1303PLiFecFin) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Fecha fin = " + context.localUtil.DToC( A1303PLiFecFin, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! (DateTime.MinValue==A1304PLiFecRein) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Fecha reintegro = " + context.localUtil.DToC( A1304PLiFecRein, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// A value that is empty after right-trimming, including one made only of spaces, is
			// skipped. A filled value is appended as stored, without trimming.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1305PLiEstado)) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Estado = " + A1305PLiEstado;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1306PLiAceptad)) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Aceptada = " + A1306PLiAceptad;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1307PLiObsFun)) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Obs. func. = " + A1307PLiObsFun;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1308PLiObsSupe)) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Obs. super. = " + A1308PLiObsSupe;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
		}

		/// <summary>
		/// Rebuilds AV16AudDescripcion so that it lists only the fields whose current A value
		/// differs from the matching O value, followed by a header. If nothing differs, the result
		/// stays empty.
		/// </summary>
		protected void S142( )
		{
			returnInSub = false;
			// Starting from an empty string is what lets the separator checks below leave out the
			// comma before the first changed field.
			AV16AudDescripcion = "";
			AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
			GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			// Unlike S122, the type description is appended here untrimmed and only when it
			// changed.
			if ( StringUtil.StrCmp(A1309TLicDes, O1309TLicDes) != 0 )
			{
				// The separator is added only if something is already present. For example, if
				// only Días and Estado changed, the text becomes "Días = <count>, Estado =
				// <value>" with no leading comma.
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Tipo de licencia = " + A1309TLicDes;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// The day count is compared numerically, so a change to or from zero is reported too,
			// whereas S122 hides zero.
			if ( !( A1301PLiDias == O1301PLiDias ) )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Días = " + StringUtil.Str( (decimal)(A1301PLiDias), 6, 0);
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// ResetTime removes the time of day from both values before comparing, so only a
			// change of calendar date counts.
			if ( DateTimeUtil.ResetTime( A1302PLiFecInic ) != DateTimeUtil.ResetTime( O1302PLiFecInic ) )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Fecha inicio = " + context.localUtil.DToC( A1302PLiFecInic, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// The end date follows the same rule: time-of-day differences alone are not reported.
			if ( DateTimeUtil.ResetTime( A1303PLiFecFin ) != DateTimeUtil.ResetTime( O1303PLiFecFin ) )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Fecha fin = " + context.localUtil.DToC( A1303PLiFecFin, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// The reinstatement date uses the same date-only comparison and the same DToC
			// formatting as the other dates.
			if ( DateTimeUtil.ResetTime( A1304PLiFecRein ) != DateTimeUtil.ResetTime( O1304PLiFecRein ) )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Fecha reintegro = " + context.localUtil.DToC( A1304PLiFecRein, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// The text fields are compared with StrCmp and appended as stored, without trimming.
			if ( StringUtil.StrCmp(A1305PLiEstado, O1305PLiEstado) != 0 )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Estado = " + A1305PLiEstado;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// A change to the accepted value is reported with the same separator rule as the
			// fields before it.
			if ( StringUtil.StrCmp(A1306PLiAceptad, O1306PLiAceptad) != 0 )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Aceptada = " + A1306PLiAceptad;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// A change to the funcionario observations is reported the same way.
			if ( StringUtil.StrCmp(A1307PLiObsFun, O1307PLiObsFun) != 0 )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Obs. func. = " + A1307PLiObsFun;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// A change to the supervisor observations is the last field checked, so its piece ends
			// the change list.
			if ( StringUtil.StrCmp(A1308PLiObsSupe, O1308PLiObsSupe) != 0 )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Obs. super. = " + A1308PLiObsSupe;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// The header is added only when at least one change was found; with no changes
			// AV16AudDescripcion stays empty.
			if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
			{
				// The id is formatted to width 10 and then trimmed, so id 42 with name "Pérez,
				// Ana" and changes "Días = ..." give "Modifica licencia al funcionario 42 - Pérez,
				// Ana. Días = ...".
				AV16AudDescripcion = "Modifica licencia al funcionario " + StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 10, 0)) + " - " + A84FunApeNom + ". " + AV16AudDescripcion;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
		}

	}
}

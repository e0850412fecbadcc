// Stand-in for the GeneXus .NET runtime (GxClasses): GXDataArea, the base of a web page, as an IHttpHandler of
// Mono's System.Web: positional parameters, posted values, ajax modes, encrypted links, signed values and the page shell.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;

namespace GeneXus.Http
{
   public abstract class GXDataArea : IHttpHandler, IRequiresSessionState
   {
      public IGxContext context;
      protected bool IsMain;
      protected short GxWebError;

      string queryString;
      List<string> positional;
      Dictionary<string, string> named;
      int parIndex;
      bool jsOutput = true;
      int ajaxMode;                    /* 0 page, 1 ajax call (answers JSON), 2 ajax event */
      readonly Dictionary<string, string> eventMetadata = new Dictionary<string, string>();

      public bool IsReusable { get { return false; } }

      public void ProcessRequest( HttpContext httpContext )
      {
         httpContext.Response.ContentType = "text/html";
         httpContext.Response.Charset = "utf-8";
         try
         {
            webExecute();
         }
         finally
         {
            context.CloseConnections();
         }
      }

      public abstract void webExecute( );
      public abstract void initialize( );
      public abstract void initialize_properties( );
      public abstract short ExecuteStartEvent( );
      public abstract void RenderHtmlContent( );
      public abstract void RenderHtmlCloseForm( );
      public abstract void DispatchEvents( );
      public abstract bool HasEnterEvent( );
      public abstract GXWebForm GetForm( );
      public abstract string GetSelfLink( );
      public abstract string GetPgmname( );
      public abstract string GetPgmdesc( );
      public abstract void InitializeDynEvents( );
      public abstract bool SupportAjaxEvent( );
      public abstract string AjaxOnSessionTimeout( );

      protected msglist GX_msglist { get { return context.GX_msglist; } }

      /* Parameters: "a,b,c" (positional, URL-encoded) or "name=value&..." (by name). */
      void LoadPars( )
      {
         if ( positional != null ) return;
         if ( queryString == null ) queryString = context.GetRequestQueryString();
         positional = new List<string>();
         named = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
         if ( queryString.Contains("=") )
         {
            foreach ( string pair in queryString.Split('&') )
            {
               int eq = pair.IndexOf('=');
               string value = HttpUtility.UrlDecode(eq < 0 ? "" : pair.Substring(eq + 1));
               named[HttpUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq))] = value;
               positional.Add(value);
            }
         }
         else if ( queryString.Length > 0 )
         {
            foreach ( string p in queryString.Split(',') ) positional.Add(HttpUtility.UrlDecode(p));
         }
      }

      protected string GetFirstPar( string name )
      {
         LoadPars();
         parIndex = 0;
         return GetPar(name);
      }

      protected string GetNextPar( )
      {
         LoadPars();
         return parIndex < positional.Count ? positional[parIndex++] : "";
      }

      protected string GetPar( string name )
      {
         LoadPars();
         string value;
         if ( named.Count > 0 ) return named.TryGetValue(name, out value) ? value : "";
         return GetNextPar();
      }

      /* The parameters from now on are these (the decrypted query string). */
      protected void SetQueryString( string qs )
      {
         queryString = qs ?? "";
         positional = null;
      }

      /* The first parameter of an ajax call travels in clear here (the GeneXus client script is not served). */
      protected string DecryptAjaxCall( string parm ) { return parm; }

      protected string cgiGet( string name )
      {
         return context.HttpContext == null ? "" : (context.HttpContext.Request.Form[name] ?? "");
      }

      protected void setAjaxCallMode( ) { ajaxMode = 1; }
      protected void setAjaxEventMode( ) { ajaxMode = 2; }
      protected bool isAjaxCallMode( ) { return ajaxMode == 1; }
      protected bool isFullAjaxMode( ) { return ajaxMode == 2; }

      protected bool isJsOutputEnabled( ) { return jsOutput; }
      protected void disableJsOutput( ) { jsOutput = false; }
      protected void enableJsOutput( ) { jsOutput = true; }
      protected bool isOutputEnabled( ) { return context.OutputEnabled; }
      protected void enableOutput( ) { context.OutputEnabled = true; }
      protected void disableOutput( ) { context.OutputEnabled = false; }

      /* A plain page request is always valid; an ajax call must bring the token the page sent (SendSecurityToken),
         in the header X-Ajax-Security-Token or the posted value AJAX_SECURITY_TOKEN. */
      protected bool IsValidAjaxCall( bool insideAjaxCall )
      {
         if ( !insideAjaxCall ) return true;
         HttpRequest request = context.HttpContext.Request;
         string sent = request.Headers["X-Ajax-Security-Token"] ?? request.Form["AJAX_SECURITY_TOKEN"];
         string token = context.GetSession().Get("GX_AJAX_SECURITY_TOKEN");
         if ( !String.IsNullOrEmpty(token) && sent == token ) return true;
         context.HttpContext.Response.StatusCode = 403;
         context.WriteHtmlText("<title>403 Forbidden</title><h1>403 Forbidden</h1><p>InvalidAjaxCall</p>");
         return false;
      }

      /* Runs the public handler named (e.g. Valid_Plifecfin): the values its event's metadata lists as input (iparms)
         are read from the posted form into the page's fields, the handler runs, and what it assigned is answered as JSON. */
      protected void dyncall( string handler )
      {
         MethodInfo method = GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
         if ( method == null )
         {
            GxWebError = 1;
            context.HttpContext.Response.StatusCode = 404;
            return;
         }
         SetInputs(HandlerMetadata(handler));
         method.Invoke(this, null);
         context.HttpContext.Response.ContentType = "application/json";
         AddString(AjaxResponse());
      }

      string HandlerMetadata( string handler )
      {
         if ( eventMetadata.Count == 0 ) InitializeDynEvents();
         foreach ( string metadata in eventMetadata.Values )
            if ( metadata.Contains("handler:'" + handler + "'") ) return metadata;
         return "";
      }

      /* {av:'A1302PLiFecInic',fld:'PLIFECINIC',...}: the field A1302PLiFecInic takes the posted PLIFECINIC;
         {av:'cmbTLicId'} before {av:'A1300TLicId',fld:'TLICID'}: the combo's current value is that posted value too. */
      void SetInputs( string metadata )
      {
         int start = metadata.IndexOf("iparms:[", StringComparison.Ordinal), end = metadata.IndexOf(",oparms:", StringComparison.Ordinal);
         if ( start < 0 ) return;
         string iparms = metadata.Substring(start, (end < 0 ? metadata.Length : end) - start);
         GeneXus.WebControls.GXCombobox combo = null;
         foreach ( System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(iparms, @"\{av:'([^']*)'(?:,fld:'([^']*)')?[^}]*\}") )
         {
            FieldInfo field = GetType().GetField(m.Groups[1].Value, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if ( field == null ) continue;
            if ( !m.Groups[2].Success )
            {
               combo = field.GetValue(this) as GeneXus.WebControls.GXCombobox;
               continue;
            }
            Type t = field.FieldType;
            if ( !(t.IsPrimitive || t == typeof(decimal) || t == typeof(string) || t == typeof(DateTime)) ) continue;
            string posted = cgiGet(m.Groups[2].Value);
            if ( combo != null ) { combo.CurrentValue = posted; combo = null; }
            field.SetValue(this, FromForm(posted, field.FieldType));
         }
      }

      /* A posted value as the page wrote it: numbers with ',' as decimal separator, dates dd/MM/yy. */
      object FromForm( string posted, Type type )
      {
         if ( type == typeof(string) ) return posted;
         if ( type == typeof(bool) ) return StringUtil.StrToBool(posted);
         if ( type == typeof(DateTime) ) return context.localUtil.CToT(posted, 0);
         return Convert.ChangeType(context.localUtil.CToN(posted, ",", "."), type, System.Globalization.CultureInfo.InvariantCulture);
      }

      /* The JSON of what the page assigned: attributes, control properties and messages. */
      protected string AjaxResponse( )
      {
         StringBuilder sb = new StringBuilder("{\"gxValues\":{");
         bool first = true;
         foreach ( KeyValuePair<string, string> a in context.httpAjaxContext.Attributes )
         {
            sb.Append(first ? "" : ",").Append("\"" + GXUtil.EncodeJSConstant(a.Key) + "\":\"" + GXUtil.EncodeJSConstant(a.Value) + "\"");
            first = false;
         }
         sb.Append("},\"gxProps\":[");
         first = true;
         foreach ( string[] p in context.httpAjaxContext.Properties )
         {
            sb.Append(first ? "" : ",").Append("[\"" + GXUtil.EncodeJSConstant(p[0]) + "\",\"" + GXUtil.EncodeJSConstant(p[1]) + "\",\"" + GXUtil.EncodeJSConstant(p[2]) + "\"]");
            first = false;
         }
         sb.Append("],\"gxMessages\":[");
         first = true;
         foreach ( msglist.Item m in context.GX_msglist.Items )
         {
            sb.Append(first ? "" : ",").Append("{\"text\":\"" + GXUtil.EncodeJSConstant(m.Text) + "\",\"type\":" + m.Type + ",\"att\":\"" + GXUtil.EncodeJSConstant(m.Control) + "\"}");
            first = false;
         }
         return sb.Append("]}").ToString();
      }

      protected void setEventMetadata( string eventName, string metadata )
      {
         string before;
         eventMetadata[eventName] = (eventMetadata.TryGetValue(eventName, out before) ? before : "") + metadata;
      }

      protected void AssignAttri( string prefix, bool sendAjax, string name, string value )
      {
         context.httpAjaxContext.ajax_rsp_assign_attri(prefix, sendAjax, name, value);
      }

      protected void AssignAttri( string prefix, bool sendAjax, string name, bool value )
      {
         AssignAttri(prefix, sendAjax, name, value ? "true" : "false");
      }

      protected void AssignProp( string prefix, bool sendAjax, string control, string property, string value, bool sendProp )
      {
         context.httpAjaxContext.ajax_rsp_assign_prop(prefix, sendAjax, control, property, value);
      }

      protected void AddString( string text ) { context.WriteHtmlText(text); }

      /* The key of the session: the GX_SESSION_ID cookie decrypted with the server key. */
      protected string SessionKey( )
      {
         return Crypto.Decrypt64(context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey());
      }

      /* A value signed with the session's key (the gxhash_ hidden fields). */
      protected string GetSecureSignedToken( string prefix, object value, IGxContext ctx )
      {
         return Crypto.Sign(prefix + HttpAjaxContext.ValueText(value), SessionKey());
      }

      protected string Encrypt64( string value, string key ) { return Crypto.Encrypt64(value, key); }
      protected string Decrypt64( string value, string key ) { return Crypto.Decrypt64(value, key); }
      protected string UriEncrypt64( string value, string key ) { return Crypto.UriEncrypt64(value, key); }
      protected string UriDecrypt64( string value, string key ) { return Crypto.UriDecrypt64(value, key); }
      protected string UrlEncode( string value ) { return HttpUtility.UrlEncode(value ?? ""); }
      protected string formatLink( string url ) { return url; }

      /* Leaves the page for the url once the request is processed. */
      protected void CallWebObject( string url ) { context.wjLoc = url; }

      protected void AddStyleSheetFile( string file, string query, bool isDeferred )
      {
         // The query and isDeferred arguments are ignored here, and a file missing from disk gets
         // no link at all, whereas GeneXus appends the query to the href.
         if ( System.IO.File.Exists(System.IO.Path.Combine(context.GetPhysicalPath(), file)) )
            context.WriteHtmlTextNl("<link rel=\"stylesheet\" href=\"" + HttpUtility.HtmlAttributeEncode(file) + "\">");
      }

      protected void AddThemeStyleSheetFile( string prefix, string file, string query )
      {
         AddStyleSheetFile(prefix + file, query, false);
      }

      /* Changes when the application is built again. */
      protected string GetCacheInvalidationToken( )
      {
         return System.IO.File.GetLastWriteTimeUtc(GetType().Assembly.Location).Ticks.ToString();
      }

      /* The ajax key, for the page's script to encrypt what it sends. */
      protected void SendAjaxEncryptionKey( )
      {
         GxWebStd.gx_hidden_field(context, "GX_AJAX_KEY", SessionKey());
      }

      /* The token ajax calls bring back (IsValidAjaxCall), one per session. */
      protected void SendSecurityToken( string prefix )
      {
         string token = context.GetSession().Get("GX_AJAX_SECURITY_TOKEN");
         if ( String.IsNullOrEmpty(token) )
         {
            token = Crypto.GetEncryptionKey();
            context.GetSession().Set("GX_AJAX_SECURITY_TOKEN", token);
         }
         GxWebStd.gx_hidden_field(context, prefix + "AJAX_SECURITY_TOKEN", token);
      }

      /* The page holds no web components: nothing to send for them. */
      protected void SendComponentObjects( ) { }

      /* Pages to open beside this one (PopUp), with those a redirect brought along: a link each, opened by the browser's script. */
      protected void SendServerCommands( )
      {
         string carried = context.GetSession().Get("GX_POPUPS");
         if ( !String.IsNullOrEmpty(carried) ) context.PopUps.InsertRange(0, carried.Split('\n'));
         context.GetSession().Remove("GX_POPUPS");
         foreach ( string url in context.PopUps )
         {
            string href = HttpUtility.HtmlAttributeEncode(url);
            context.WriteHtmlTextNl("<a class=\"gx-popup\" href=\"" + href + "\" target=\"_blank\">" + href + "</a>");
            context.WriteHtmlTextNl("<script>window.open(\"" + GXUtil.EncodeJSConstant(url) + "\");</script>");
         }
      }

      /* The hidden values collected while the page ran. */
      protected void SendState( )
      {
         HttpAjaxContext ajax = context.httpAjaxContext;
         foreach ( string name in ajax.HiddenOrder )
            context.WriteHtmlTextNl("<input type=\"hidden\" name=\"" + HttpUtility.HtmlAttributeEncode(name) + "\" id=\"" + HttpUtility.HtmlAttributeEncode(name) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(ajax.Hiddens[name]) + "\">");
      }

      /* The page up to its form: head, title, and the form posting back to the page's own address. */
      protected void RenderHtmlHeaders( )
      {
         context.WriteHtmlTextNl("<!DOCTYPE html>");
         context.WriteHtmlTextNl("<html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(GetForm().Caption) + "</title>");
      }

      protected void RenderHtmlOpenForm( )
      {
         context.WriteHtmlTextNl("</head><body>");
         context.WriteHtmlTextNl("<form id=\"" + GetForm().Internalname + "\" method=\"post\" action=\"" + HttpUtility.HtmlAttributeEncode(context.HttpContext.Request.RawUrl) + "\">");
         context.WriteHtmlTextNl("<h1>" + HttpUtility.HtmlEncode(GetForm().Caption) + "</h1>");
         context.WriteHtmlTextNl("<div id=\"gxErrorViewer\">");
         foreach ( msglist.Item m in context.GX_msglist.Items )
            context.WriteHtmlTextNl("<div class=\"" + (m.Type == 1 ? "ErrorViewer gx-error" : "ErrorViewer gx-info") + "\" data-att=\"" + HttpUtility.HtmlAttributeEncode(m.Control) + "\">" + HttpUtility.HtmlEncode(m.Text) + "</div>");
         context.WriteHtmlTextNl("</div>");
      }

      protected void RenderHtmlEnd( )
      {
         context.WriteHtmlTextNl("</body></html>");
      }

      /* After the request: to the page asked for (CallWebObject), else back to the page before when the page returns. */
      protected bool Redirected( )
      {
         string url = context.wjLoc;
         if ( String.IsNullOrEmpty(url) && context.nUserReturn == 1 ) url = context.PopReturnUrl();
         if ( String.IsNullOrEmpty(url) ) return false;
         if ( context.PopUps.Count > 0 ) context.GetSession().Set("GX_POPUPS", String.Join("\n", context.PopUps));
         context.HttpContext.Response.Redirect(url, false);
         return true;
      }
   }
}

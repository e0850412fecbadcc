// Stand-in for the GeneXus .NET runtime (GxClasses): the web side of the context (request, response, cookies,
// messages, the values a page hands to its client) on Mono's System.Web.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web;
using GeneXus.Utils;

namespace GeneXus.Utils
{
   /* The page's messages: text, type (0 information, 1 error) and the control it refers to. */
   public class msglist
   {
      public class Item
      {
         public string Text, Control;
         public int Type;
      }

      public readonly List<Item> Items = new List<Item>();
      public int DisplayMode { get; set; }

      public void addItem( string text ) { addItem(text, "", 0, "", false); }
      public void addItem( string text, int type, string control ) { addItem(text, "", type, control, false); }
      public void addItem( string text, string id, int type, string control ) { addItem(text, id, type, control, false); }
      public void addItem( string text, int type, string control, bool always ) { addItem(text, "", type, control, always); }
      public void addItem( string text, string id, int type, string control, bool always )
      {
         Items.Add(new Item { Text = text ?? "", Type = type, Control = control ?? "" });
      }
   }
}

namespace GeneXus.Http
{
   /* What a page hands to its client: hidden values, attribute values and control properties. */
   public class HttpAjaxContext
   {
      public readonly Dictionary<string, string> Hiddens = new Dictionary<string, string>();
      public readonly List<string> HiddenOrder = new List<string>();
      public readonly Dictionary<string, string> Attributes = new Dictionary<string, string>();
      public readonly List<string[]> Properties = new List<string[]>();

      public void ajax_rsp_assign_hidden( string name, string value )
      {
         if ( !Hiddens.ContainsKey(name) ) HiddenOrder.Add(name);
         Hiddens[name] = value ?? "";
      }

      public void ajax_rsp_assign_attri( string prefix, bool sendAjax, string name, string value )
      {
         Attributes[prefix + name] = value ?? "";
      }

      public void ajax_rsp_assign_prop( string prefix, bool sendAjax, string control, string property, string value )
      {
         Properties.Add(new[] { prefix + control, property, value ?? "" });
      }

      public void ajax_rsp_assign_sdt_attri( string prefix, bool sendAjax, string name, object value )
      {
         Attributes[prefix + name] = ValueText(value);
      }

      public void ajax_rsp_assign_hidden_sdt( string name, object value )
      {
         ajax_rsp_assign_hidden(name, ValueText(value));
      }

      /* Values as text: a list as a JSON array of its items, an SDT as its JSON, a date as yyyy-MM-dd, anything else invariant. */
      public static string ValueText( object value )
      {
         if ( value == null ) return "";
         if ( value is string ) return (string)value;
         if ( value is DateTime ) return ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
         if ( value is bool ) return (bool)value ? "true" : "false";
         if ( value is GxUserType ) return ((GxUserType)value).ToJSonString();
         System.Collections.IEnumerable list = value as System.Collections.IEnumerable;
         if ( list != null )
         {
            StringBuilder sb = new StringBuilder("[");
            foreach ( object o in list ) sb.Append(sb.Length > 1 ? "," : "").Append("\"" + GXUtil.EncodeJSConstant(ValueText(o)) + "\"");
            return sb.Append("]").ToString();
         }
         return Convert.ToString(value, CultureInfo.InvariantCulture);
      }
   }
}

namespace GeneXus.Application
{
   using GeneXus.Http;

   public partial interface IGxContext
   {
      HttpContext HttpContext { get; }
      HttpAjaxContext httpAjaxContext { get; }
      msglist GX_msglist { get; }
      short wbHandled { get; set; }
      short nUserReturn { get; set; }
      short wbGlbDoneStart { get; set; }
      short wjLocDisableFrm { get; set; }
      string wjLoc { get; set; }
      bool OutputEnabled { get; set; }
      string GetMessage( string id, object[] args );
      string GetMessage( string id, string language );
      bool isSpaRequest( );
      bool isAjaxRequest( );
      bool ExposeMetadata( );
      bool IsLocalStorageSupported( );
      void WriteHtmlText( string text );
      void WriteHtmlTextNl( string text );
      string GetCookie( string name );
      short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
      short GetHttpSecure( );
      string GetRequestMethod( );
      string GetRequestQueryString( );
      void PopUp( string url, object[] returnParms );
      List<string> PopUps { get; }
      void AddJavascriptSource( string src, string query, bool userDefined, bool isInline );
      void setWebReturnParms( object[] parms );
      void setWebReturnParmsMetadata( object[] metadata );
      void PushCurrentUrl( );
      string PopReturnUrl( );
      string GetTheme( );
      void DoAjaxSetFocus( string control );
   }

   public partial class GxContext
   {
      static readonly Dictionary<string, string> MessageTexts = new Dictionary<string, string>
      {
         { "GXM_faildate", "Fecha no válida en {0}" },
         { "GXM_badnum", "Número no válido" },
         { "GXM_noinsert", "No existe el registro" },
         { "GXM_confdelete", "Confirme la eliminación de los datos" },
         { "GXM_mustconfirm", "Confirme los datos" },
         { "GXM_getbeforeupd", "Recupere el registro antes de modificarlo" },
         { "GXM_getbeforedlt", "Recupere el registro antes de eliminarlo" },
         { "GXM_recdeleted", "El registro fue eliminado" },
         { "GXM_lock", "{0} está bloqueado por otro usuario" },
         { "GXM_waschg", "{0} fue modificado por otro usuario" },
         { "GXM_unexp", "Error inesperado" },
      };

      readonly HttpAjaxContext ajaxContext = new HttpAjaxContext();
      readonly msglist messages = new msglist();
      readonly List<string> popUps = new List<string>();

      public HttpContext HttpContext { get { return HttpContext.Current; } }
      public HttpAjaxContext httpAjaxContext { get { return ajaxContext; } }
      public msglist GX_msglist { get { return messages; } }
      public short wbHandled { get; set; }
      public short nUserReturn { get; set; }
      public short wbGlbDoneStart { get; set; }
      public short wjLocDisableFrm { get; set; }
      public string wjLoc { get; set; } = "";
      public bool OutputEnabled { get; set; } = true;
      public List<string> PopUps { get { return popUps; } }

      public string GetMessage( string id, object[] args )
      {
         string text;
         return MessageTexts.TryGetValue(id, out text) ? String.Format(text, args ?? new object[0]) : id;
      }

      /// <summary>
      /// The language is ignored in this stub and the same Spanish text is returned with no
      /// arguments, whereas the GeneXus runtime gives the message in the requested language.
      /// </summary>
      public string GetMessage( string id, string language ) { return GetMessage(id, new object[0]); }

      /* Single-page and local-storage modes belong to the GeneXus client, which is not served. */
      public bool isSpaRequest( ) { return false; }
      public bool IsLocalStorageSupported( ) { return false; }
      public bool ExposeMetadata( ) { return false; }

      /* A request the page's own script makes (it says so in the header GxAjaxRequest). */
      public bool isAjaxRequest( )
      {
         return HttpContext != null && !String.IsNullOrEmpty(HttpContext.Request.Headers["GxAjaxRequest"]);
      }

      public void WriteHtmlText( string text )
      {
         if ( OutputEnabled && HttpContext != null ) HttpContext.Response.Write(text);
      }

      public void WriteHtmlTextNl( string text ) { WriteHtmlText(text + "\n"); }

      public string GetCookie( string name )
      {
         HttpCookie cookie = HttpContext == null ? null : HttpContext.Request.Cookies[name];
         return cookie == null ? "" : HttpUtility.UrlDecode(cookie.Value ?? "");
      }

      /* Sets the cookie in the response and for the rest of this request. */
      public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
      {
         HttpCookie cookie = new HttpCookie(name, HttpUtility.UrlEncode(value ?? ""));
         cookie.Path = String.IsNullOrEmpty(path) ? "/" : path;
         cookie.HttpOnly = true;
         if ( expires > DateTime.MinValue ) cookie.Expires = expires;
         if ( !String.IsNullOrEmpty(domain) ) cookie.Domain = domain;
         cookie.Secure = secure != 0;
         HttpContext.Response.Cookies.Set(cookie);
         HttpContext.Request.Cookies.Set(new HttpCookie(name, cookie.Value));
         return 0;
      }

      public short GetHttpSecure( ) { return (short)(HttpContext != null && HttpContext.Request.IsSecureConnection ? 1 : 0); }
      public string GetRequestMethod( ) { return HttpContext == null ? "" : HttpContext.Request.HttpMethod; }

      /* The raw query string, without the '?'. */
      public string GetRequestQueryString( )
      {
         if ( HttpContext == null ) return "";
         string q = HttpContext.Request.Url.Query;
         return q.StartsWith("?") ? q.Substring(1) : q;
      }

      /// <summary>
      /// This stub only records the URL in PopUps and ignores returnParms, whereas the GeneXus
      /// runtime has the client open the page as a popup.
      /// </summary>
      public void PopUp( string url, object[] returnParms ) { popUps.Add(url); }

      /* Scripts are linked only when the site holds them. */
      public void AddJavascriptSource( string src, string query, bool userDefined, bool isInline )
      {
         if ( HttpContext != null && System.IO.File.Exists(System.IO.Path.Combine(GetPhysicalPath(), src)) )
            WriteHtmlTextNl("<script src=\"" + HttpUtility.HtmlAttributeEncode(src + query) + "\"></script>");
      }

      /* The page returns no values to its caller: the caller's page is shown again. */
      public void setWebReturnParms( object[] parms ) { }
      public void setWebReturnParmsMetadata( object[] metadata ) { }

      /* The pages a user went through (session), so that a page can return to the one before. */
      public void PushCurrentUrl( )
      {
         if ( HttpContext == null || GetRequestMethod() != "GET" ) return;
         string url = HttpContext.Request.RawUrl;
         List<string> stack = UrlStack();
         if ( stack.Count == 0 || stack[stack.Count - 1] != url ) stack.Add(url);
      }

      /* The page before the current one, or "" when there is none. */
      public string PopReturnUrl( )
      {
         List<string> stack = UrlStack();
         if ( stack.Count > 0 ) stack.RemoveAt(stack.Count - 1);
         return stack.Count > 0 ? stack[stack.Count - 1] : "";
      }

      List<string> UrlStack( )
      {
         System.Web.SessionState.HttpSessionState session = HttpContext == null ? null : HttpContext.Session;
         if ( session == null ) return new List<string>();
         List<string> stack = session["GX_URL_STACK"] as List<string>;
         if ( stack == null ) session["GX_URL_STACK"] = stack = new List<string>();
         return stack;
      }

      public string GetTheme( ) { return Theme ?? ""; }

      public void DoAjaxSetFocus( string control ) { ajaxContext.ajax_rsp_assign_hidden("GX_FocusControl", control); }
   }
}

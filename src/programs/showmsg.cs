/*
 * Renders a small HTML page that shows a message under a title. Both values come from the
 * encrypted query string that gxencryptedparms.Read checks; when Read rejects the link, the
 * request ends with the 403 page it already wrote.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

namespace GeneXus.Programs
{
   /* showmsg.aspx?<encrypted: message, title> — shows the message under the title. */
   public class showmsg : IHttpHandler, IRequiresSessionState
   {
      public bool IsReusable { get { return false; } }

      public void ProcessRequest( HttpContext context )
      {
         List<string> parms = gxencryptedparms.Read(context, "showmsg.aspx");
         if ( parms == null ) return;
         string titulo = HttpUtility.HtmlEncode(parms.Count > 1 ? parms[1] : "");
         context.Response.ContentType = "text/html";
         context.Response.Charset = "utf-8";
         // parms[0] always exists because Read splits on commas, which yields at least one item.
         context.Response.Write("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + titulo + "</title></head><body>\n<h1>" + titulo +
            "</h1>\n<p id=\"mensaje\">" + HttpUtility.HtmlEncode(parms[0]) + "</p>\n<button type=\"button\" onclick=\"window.close()\">Cerrar</button>\n</body></html>\n");
      }
   }
}

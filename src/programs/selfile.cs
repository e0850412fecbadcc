using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.SessionState;
using GeneXus.Encryption;

namespace GeneXus.Programs
{
   /* selfile.aspx?<encrypted: "", title, "", ""> — picks a file: it keeps the uploaded file and puts its path
      into the web session as "Archivo_Licencia_A_Guardar", which the transaction stores with the leave on confirm. */
   public class selfile : IHttpHandler, IRequiresSessionState
   {
      public bool IsReusable { get { return false; } }

      public void ProcessRequest( HttpContext context )
      {
         List<string> parms = gxencryptedparms.Read(context, "selfile.aspx");
         if ( parms == null ) return;
         string titulo = parms.Count > 1 ? parms[1] : "";
         string mensaje = "";
         HttpPostedFile archivo = context.Request.Files["archivo"];
         if ( archivo != null && archivo.ContentLength > 0 )
         {
            string carpeta = Path.Combine(Path.GetTempPath(), "planlicencia_upload", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            string ruta = Path.Combine(carpeta, Path.GetFileName(archivo.FileName));
            archivo.SaveAs(ruta);
            context.Session["Archivo_Licencia_A_Guardar"] = ruta;
            mensaje = "Archivo seleccionado: " + Path.GetFileName(archivo.FileName);
         }
         context.Response.ContentType = "text/html";
         context.Response.Charset = "utf-8";
         context.Response.Write("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(titulo) + "</title></head><body>\n" +
            "<h1>" + HttpUtility.HtmlEncode(titulo) + "</h1>\n<p id=\"mensaje\">" + HttpUtility.HtmlEncode(mensaje) + "</p>\n" +
            "<form method=\"post\" enctype=\"multipart/form-data\" action=\"" + HttpUtility.HtmlAttributeEncode(context.Request.RawUrl) + "\">\n" +
            "<input type=\"file\" name=\"archivo\"> <button type=\"submit\">Adjuntar</button>\n</form>\n</body></html>\n");
      }
   }

   /* The parameters of a link the application builds: UriEncrypt64(page + UrlEncode(p1) + "," + ... + CheckSum, key of
      the GX_SESSION_ID cookie). null (and 403) when the cookie is missing or the link was not built for this page. */
   static class gxencryptedparms
   {
      public static List<string> Read( HttpContext context, string page )
      {
         HttpCookie cookie = context.Request.Cookies["GX_SESSION_ID"];
         string key = Crypto.Decrypt64(cookie == null ? "" : HttpUtility.UrlDecode(cookie.Value ?? ""), Crypto.GetServerKey());
         string qs = Crypto.UriDecrypt64(context.Request.Url.Query.TrimStart('?'), key);
         if ( String.IsNullOrEmpty(key) || qs.Length < page.Length + 6 || !qs.StartsWith(page, StringComparison.Ordinal) ||
              qs.Substring(qs.Length - 6) != Crypto.CheckSum(qs.Substring(0, qs.Length - 6), 6) )
         {
            context.Response.StatusCode = 403;
            context.Response.Write("<title>403 Forbidden</title><h1>403 Forbidden</h1>");
            return null;
         }
         List<string> parms = new List<string>();
         foreach ( string p in qs.Substring(page.Length, qs.Length - 6 - page.Length).Split(',') ) parms.Add(HttpUtility.UrlDecode(p));
         return parms;
      }
   }
}

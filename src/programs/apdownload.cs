/*
 * Serves a file as a download. It reads the encrypted query parameters and resolves the third one
 * to a local path, relative paths being taken from the application root. If no file is there it
 * answers 404; otherwise it writes the file as an attachment named by the first parameter, or by
 * the file's own name when that parameter is blank.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.SessionState;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   /* apdownload.aspx?<encrypted: file name, "", path> — sends the file at the path, to be saved under the name. */
   public class apdownload : IHttpHandler, IRequiresSessionState
   {
      public bool IsReusable { get { return false; } }

      public void ProcessRequest( HttpContext context )
      {
         List<string> parms = gxencryptedparms.Read(context, "apdownload.aspx");
         if ( parms == null ) return;
         string ruta = GxPath.Local(parms.Count > 2 ? parms[2].Trim() : "");
         if ( !Path.IsPathRooted(ruta) ) ruta = Path.Combine(context.Request.PhysicalApplicationPath, ruta);
         if ( !File.Exists(ruta) )
         {
            context.Response.StatusCode = 404;
            return;
         }
         string nombre = parms[0].Trim().Length > 0 ? parms[0].Trim() : Path.GetFileName(ruta);
         context.Response.ContentType = MimeMapping.GetMimeMapping(nombre);
         // Double quotes are stripped from the name so it cannot close the quoted filename early.
         context.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + nombre.Replace("\"", "") + "\"");
         context.Response.WriteFile(ruta);
      }
   }
}

// Stand-in for the application's sign-in and menu (not part of this source): inicio.aspx.
// From plain parameters it signs the user in (the global data get_sdtglobal reads, in the web session), gives the
// browser its GX_SESSION_ID cookie and sends it to the encrypted tplanlicencia link, built as GetSelfLink builds it.
//   inicio.aspx?usuario=1&nombre=...&empresa=...&modulos=...&FunId=1&FunAL=1&PLiCorrel=0&TLicId=&PLiDias=0
//              &anio=2026&Mode=INS&fechaCierre=20261231&supervisa=N
using System;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using GeneXus.Encryption;

namespace GeneXus.Http
{
   public class inicio : IHttpHandler, IRequiresSessionState
   {
      public bool IsReusable { get { return false; } }

      public void ProcessRequest( HttpContext context )
      {
         HttpRequest q = context.Request;
         int userId;
         Int32.TryParse(q["usuario"], out userId);
         context.Session["sdtGlobal"] = new JavaScriptSerializer().Serialize(new { Funid = userId, Funnomape = q["nombre"] ?? "", Empresa = q["empresa"] ?? "" });
         context.Session["ModulosGENTE_AG"] = q["modulos"] ?? "";

         HttpCookie cookie = q.Cookies["GX_SESSION_ID"];
         string cookieValue = cookie == null ? "" : HttpUtility.UrlDecode(cookie.Value ?? "");
         string key = Crypto.Decrypt64(cookieValue, Crypto.GetServerKey());
         if ( String.IsNullOrEmpty(key) )
         {
            key = Crypto.GetEncryptionKey();
            cookieValue = Crypto.Encrypt64(key, Crypto.GetServerKey());
            context.Response.Cookies.Set(new HttpCookie("GX_SESSION_ID", HttpUtility.UrlEncode(cookieValue)) { Path = "/", HttpOnly = true });
         }

         string link = "tplanlicencia.aspx";
         string[] parms = { "FunId", "FunAL", "PLiCorrel", "TLicId", "PLiDias", "anio", "Mode", "fechaCierre", "supervisa" };
         for ( int i = 0; i < parms.Length; i++ )
            link += (i == 0 ? "" : ",") + HttpUtility.UrlEncode((q[parms[i]] ?? "").Trim());
         context.Response.Redirect("tplanlicencia.aspx?" + Crypto.UriEncrypt64(link + Crypto.CheckSum(link, 6), key), false);
      }
   }
}

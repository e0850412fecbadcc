// Stand-in for the GeneXus .NET runtime (GxClasses): the web session (IGxSession).
// In a web request it is ASP.NET's session; outside one, the context keeps its own values.
using System;
using System.Collections.Generic;
using System.Web;
using GeneXus.Utils;

namespace GeneXus.Utils
{
   public interface IGxSession
   {
      string Get( string key );
      void Set( string key, string value );
      void Remove( string key );
   }

   public class GxWebSession : IGxSession
   {
      readonly Dictionary<string, string> local = new Dictionary<string, string>();

      static System.Web.SessionState.HttpSessionState AspNetSession
      {
         get { return HttpContext.Current == null ? null : HttpContext.Current.Session; }
      }

      public string Get( string key )
      {
         if ( AspNetSession != null ) return (AspNetSession[key] as string) ?? "";
         string value;
         return local.TryGetValue(key, out value) ? value : "";
      }

      public void Set( string key, string value )
      {
         if ( AspNetSession != null ) AspNetSession[key] = value;
         else local[key] = value;
      }

      public void Remove( string key )
      {
         if ( AspNetSession != null ) AspNetSession.Remove(key);
         else local.Remove(key);
      }
   }
}

namespace GeneXus.Application
{
   public partial interface IGxContext
   {
      IGxSession GetSession( );
   }

   public partial class GxContext
   {
      IGxSession session;
      public IGxSession GetSession( )
      {
         if ( session == null ) session = new GxWebSession();
         return session;
      }
   }
}

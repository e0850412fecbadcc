// Stand-in for the GeneXus .NET runtime (GxClasses): a data store's name as its cursors' helper gives it, and the
// record of when each table was last updated (SmartCacheProvider), which the cached queries of GeneXus would consult.
using System;
using System.Collections.Concurrent;

namespace GeneXus.Data.NTier
{
   public partial class DataStoreHelperBase
   {
      public virtual string getDataStoreName( )
      {
         return "DEFAULT";
      }
   }

   public class SmartCacheProvider
   {
      static readonly ConcurrentDictionary<string, DateTime> updated = new ConcurrentDictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);

      public void SetUpdated( string table ) { updated[table] = DateTime.UtcNow; }

      public DateTime LastUpdated( string table )
      {
         DateTime when;
         return updated.TryGetValue(table, out when) ? when : DateTime.MinValue;
      }
   }

   public partial interface IGxDataStore
   {
      SmartCacheProvider SmartCacheProvider { get; }
   }

   public partial class GxDataStore
   {
      static readonly SmartCacheProvider cache = new SmartCacheProvider();
      public SmartCacheProvider SmartCacheProvider { get { return cache; } }
   }
}

// Stand-in for the GeneXus .NET runtime (GxClasses): a data store's smart cache provider.
// Nothing is cached here (every cursor is GxCacheFrequency.OFF); it keeps when each table was last updated.
using System;
using System.Collections.Generic;

namespace GeneXus.Data.NTier
{
   public class SmartCacheProvider
   {
      readonly Dictionary<string, DateTime> updated = new Dictionary<string, DateTime>();

      public void SetUpdated( string table ) { updated[table] = DateTime.Now; }
   }

   public partial interface IGxDataStore
   {
      SmartCacheProvider SmartCacheProvider { get; }
   }

   public partial class GxDataStore
   {
      readonly SmartCacheProvider smartCacheProvider = new SmartCacheProvider();
      public SmartCacheProvider SmartCacheProvider { get { return smartCacheProvider; } }
   }
}

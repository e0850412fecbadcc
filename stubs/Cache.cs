// Stand-in for the GeneXus .NET runtime (GxClasses): a data store's smart cache provider.
// Nothing is cached here (every cursor is GxCacheFrequency.OFF), so an updated table leaves nothing to invalidate.
namespace GeneXus.Data.NTier
{
   public class SmartCacheProvider
   {
      public void SetUpdated( string table ) { }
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

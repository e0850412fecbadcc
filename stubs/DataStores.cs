// Stand-in for the GeneXus .NET runtime (GxClasses): a data store's name as its cursors' helper gives it.
namespace GeneXus.Data.NTier
{
   public partial class DataStoreHelperBase
   {
      public virtual string getDataStoreName( )
      {
         return "DEFAULT";
      }
   }
}

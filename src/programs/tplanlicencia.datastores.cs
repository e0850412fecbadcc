namespace GeneXus.Programs {
   using System;
   using System.Web;
   using GeneXus.Data.ADO;
   using GeneXus.Procedure;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
/// <summary>
/// Declares no cursors, so getCursors returns an empty array and getResults has nothing to read; it
/// differs from the helper below only in the store name it reports.
/// </summary>
public class tplanlicencia__tellavio_master : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper{
	private static CursorDef[] def;
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {};
	}

	private void cursorDefinitions( )
	{
		// The static array is built on the first getCursors call and then shared by every
		// instance; here it stays empty.
		if ( def == null )
		{
			def = new CursorDef[] {
			};
		}
	}

	public override string getDataStoreName( )
	{
		return "TELLAVIO_MASTER";
	}

	public void getResults( int cursor ,
			IFieldGetter rslt ,
			Object[] buf )
	{
	}

}
/// <summary>
/// Follows the same empty-cursor pattern as the helper above, but reports the MASTER store name.
/// </summary>
public class tplanlicencia__master : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper{
	private static CursorDef[] def;
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {};
	}

	private void cursorDefinitions( )
	{
		if ( def == null )
		{
			def = new CursorDef[] {
			};
		}
	}

	public override string getDataStoreName( )
	{
		return "MASTER";
	}

	public void getResults( int cursor ,
			IFieldGetter rslt ,
			Object[] buf )
	{
	}

}
}

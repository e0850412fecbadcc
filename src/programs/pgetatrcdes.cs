/*
 * Looks up the AtrCDes description for one FunAId and AtrCCod pair in the FunAtrCo table and
 * returns it through the out argument. execute stores the keys in fields, initialize builds the
 * single parameterized cursor, and executePrivate takes the first matching row. It leaves an empty
 * string when nothing matches. Nothing is written, so cleanup only closes connections, and only
 * when this procedure owns its context.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Programs;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class pgetatrcdes : GXProcedure
	{
		public pgetatrcdes( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Shares the caller's context; IsMain false keeps cleanup from closing its connections.
		/// </summary>
		public pgetatrcdes( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( short aP0_FunAId ,
                           string aP1_AtrCCod ,
                           out string aP2_Descripcion )
		{
			this.A1205FunAId = aP0_FunAId;
			this.A1293AtrCCod = aP1_AtrCCod;
			// Reset before the query so that a miss returns an empty string.
			this.AV8Descripcion = "" ;
			initialize();
			executePrivate();
			aP2_Descripcion=this.AV8Descripcion;
		}

		public string executeUdp( short aP0_FunAId ,
                                  string aP1_AtrCCod )
		{
			execute(aP0_FunAId, aP1_AtrCCod, out aP2_Descripcion);
			return AV8Descripcion ;
		}

		public void executeSubmit( short aP0_FunAId ,
                                 string aP1_AtrCCod ,
                                 out string aP2_Descripcion )
		{
			pgetatrcdes objpgetatrcdes;
			objpgetatrcdes = new pgetatrcdes();
			objpgetatrcdes.A1205FunAId = aP0_FunAId;
			objpgetatrcdes.A1293AtrCCod = aP1_AtrCCod;
			objpgetatrcdes.AV8Descripcion = "" ;
			objpgetatrcdes.context.SetSubmitInitialConfig(context);
			objpgetatrcdes.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpgetatrcdes);
			aP2_Descripcion=this.AV8Descripcion;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pgetatrcdes)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV8Descripcion = "";
			/* Using cursor P008M2 */
			pr_default.execute(0, new Object[] {A1205FunAId, A1293AtrCCod});
			// The break means at most one row is read; with no match the status is already 101 and
			// the description stays empty.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1294AtrCDes = P008M2_A1294AtrCDes[0];
				n1294AtrCDes = P008M2_n1294AtrCDes[0];
				AV8Descripcion = A1294AtrCDes;
				break;
			}
			// The cursor is closed whether or not a row was found.
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			// There is no commit step here because the procedure only reads.
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV8Descripcion = "";
			scmdbuf = "";
			P008M2_A1205FunAId = new short[1] ;
			P008M2_A1293AtrCCod = new string[] {""} ;
			P008M2_A1294AtrCDes = new string[] {""} ;
			P008M2_n1294AtrCDes = new bool[] {false} ;
			A1294AtrCDes = "";
			// Buffer order must match getResults: key columns, description, then the description's
			// NULL flag.
			pr_default = new DataStoreProvider(context, new pgetatrcdes__default(),
				new Object[][] {
					new Object[] {
					P008M2_A1205FunAId, P008M2_A1293AtrCCod, P008M2_A1294AtrCDes, P008M2_n1294AtrCDes
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short A1205FunAId ;
		private string A1293AtrCCod ;
		private string AV8Descripcion ;
		private string scmdbuf ;
		private string A1294AtrCDes ;
		private bool n1294AtrCDes ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private short[] P008M2_A1205FunAId ;
		private string[] P008M2_A1293AtrCCod ;
		private string[] P008M2_A1294AtrCDes ;
		private bool[] P008M2_n1294AtrCDes ;
		private string aP2_Descripcion ;
	}

	public class pgetatrcdes__default : DataStoreHelperBase, IDataStoreHelper
	{

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Shared by all instances and built once, on first use.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP008M2;
				 prmP008M2 = new Object[] {
				new ParDef("@FunAId",GXType.Int16,4,0) ,
				new ParDef("@AtrCCod",GXType.NVarChar,200,0)
				};
				def= new CursorDef[] {
					new CursorDef("P008M2", "SELECT [FunAId], [AtrCCod], [AtrCDes] FROM [FunAtrCo] WITH (NOLOCK) WHERE [FunAId] = @FunAId and [AtrCCod] = @AtrCCod ORDER BY [FunAId], [AtrCCod] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008M2,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				// The description is read as a fixed 50-character string, while the code parameter
				// and column allow up to 200 characters.
				case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 200);
					((string[]) buf[2])[0] = rslt.getString(3, 50);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					return;
			}
		}

	}

}

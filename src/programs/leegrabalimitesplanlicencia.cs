/*
 * Reads and rewrites the licence day limits stored as rows of the Parametr table with ParTabla
 * 'LICENCIAS' and ParParamet 'MAXDIAS'. When funcion is 1, executePrivate clears the passed
 * collection and fills it from those rows. It splits each ParValorCa of the form code|carid|limit
 * and adds descriptions through pgetatrcdes and pgetcardesc. Any other funcion deletes all those
 * rows and writes one value per collection item through ppargc, with indexes counted from 0.
 * cleanup then commits the default store through CommitDataStores.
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
	public class leegrabalimitesplanlicencia : GXProcedure
	{
		public leegrabalimitesplanlicencia( )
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
		/// Used when called from another program: it shares the caller's context, and IsMain false
		/// keeps cleanup from closing that context's connections.
		/// </summary>
		public leegrabalimitesplanlicencia( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Copies the arguments into fields, builds the cursors in initialize, runs the work, then
		/// hands the collection back through the ref argument so a load is visible to the caller.
		/// </summary>
		public void execute( short aP0_funcion ,
                           short aP1_FunAId ,
                           ref GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem> aP2_SDTLimiteFunPL )
		{
			this.AV9funcion = aP0_funcion;
			this.AV16FunAId = aP1_FunAId;
			this.AV8SDTLimiteFunPL = aP2_SDTLimiteFunPL;
			initialize();
			executePrivate();
			aP2_SDTLimiteFunPL=this.AV8SDTLimiteFunPL;
		}

		public GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem> executeUdp( short aP0_funcion ,
                                                                                  short aP1_FunAId )
		{
			execute(aP0_funcion, aP1_FunAId, ref aP2_SDTLimiteFunPL);
			return AV8SDTLimiteFunPL ;
		}

		public void executeSubmit( short aP0_funcion ,
                                 short aP1_FunAId ,
                                 ref GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem> aP2_SDTLimiteFunPL )
		{
			leegrabalimitesplanlicencia objleegrabalimitesplanlicencia;
			objleegrabalimitesplanlicencia = new leegrabalimitesplanlicencia();
			objleegrabalimitesplanlicencia.AV9funcion = aP0_funcion;
			objleegrabalimitesplanlicencia.AV16FunAId = aP1_FunAId;
			objleegrabalimitesplanlicencia.AV8SDTLimiteFunPL = aP2_SDTLimiteFunPL;
			objleegrabalimitesplanlicencia.context.SetSubmitInitialConfig(context);
			objleegrabalimitesplanlicencia.initialize();
			// The work runs on a thread pool thread, on the separate instance built above, with
			// the current culture carried over; an exception there is logged by
			// executePrivateCatch and rethrown.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objleegrabalimitesplanlicencia);
			aP2_SDTLimiteFunPL=this.AV8SDTLimiteFunPL;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((leegrabalimitesplanlicencia)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Only 1 loads; every other value of funcion, including 0, saves.
			if ( AV9funcion == 1 )
			{
				// Clearing first makes the collection hold just the stored rows, in ParIndice
				// order, instead of adding them to what the caller passed.
				AV8SDTLimiteFunPL.Clear();
				/* Using cursor P008L2 */
				pr_default.execute(0);
				// Status 101 marks the end of the cursor; each pass reads the current row from the
				// one-element buffers that getResults fills.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A310ParParamet = P008L2_A310ParParamet[0];
					A309ParTabla = P008L2_A309ParTabla[0];
					A300ParValorCa = P008L2_A300ParValorCa[0];
					A311ParIndice = P008L2_A311ParIndice[0];
					// Positions are 1-based: for ParValorCa 'AB|12|30' the first '|' is at 3, so
					// the code taken below is characters 1 to 2, 'AB'.
					AV12Posicion = (short)(StringUtil.StringSearch( A300ParValorCa, "|", 1));
					AV10SDTLimiteFunPLItem = new SdtSDTLimiteFunPL_SDTLimiteFunPLItem(context);
					AV10SDTLimiteFunPLItem.gxTpr_Atrccod = StringUtil.Substring( A300ParValorCa, 1, AV12Posicion-1);
					GXt_char1 = "";
					new pgetatrcdes(context ).execute(  AV16FunAId,  AV10SDTLimiteFunPLItem.gxTpr_Atrccod, out  GXt_char1) ;
					AV10SDTLimiteFunPLItem.gxTpr_Atrcdes = GXt_char1;
					AV15PosIni = (short)(AV12Posicion+1);
					AV12Posicion = (short)(StringUtil.StringSearch( A300ParValorCa, "|", AV15PosIni));
					// The carid text starts just after the first '|' and is turned into a number
					// by NumberUtil.Val, with '.' as the decimal separator, then narrowed to
					// short.
					AV10SDTLimiteFunPLItem.gxTpr_Carid = (short)(NumberUtil.Val( StringUtil.Substring( A300ParValorCa, AV15PosIni, AV12Posicion-1), "."));
					GXt_char1 = "";
					GXt_int2 = AV10SDTLimiteFunPLItem.gxTpr_Carid;
					// pgetcardesc takes the id by ref, so the id is copied back after the call
					// along with the description.
					new pgetcardesc(context ).execute( ref  GXt_int2, ref  GXt_char1) ;
					AV10SDTLimiteFunPLItem.gxTpr_Carid = GXt_int2;
					AV10SDTLimiteFunPLItem.gxTpr_Cardesc1 = GXt_char1;
					AV15PosIni = (short)(AV12Posicion+1);
					// Length -1 takes the rest of the string after the second '|', so for
					// 'AB|12|30' the limit is 30.
					AV10SDTLimiteFunPLItem.gxTpr_Limite = (short)(NumberUtil.Val( StringUtil.Substring( A300ParValorCa, AV15PosIni, -1), "."));
					AV8SDTLimiteFunPL.Add(AV10SDTLimiteFunPLItem, 0);
					/* Using cursor P008L2 */
					pr_default.readNext(0);
				}
				pr_default.close(0);
			}
			else
			{
				/* Using cursor P008L3 */
				pr_default.execute(1);
				// Every existing LICENCIAS/MAXDIAS row is removed before the loop, so the
				// collection replaces the stored set; an empty collection leaves no rows.
				pr_default.close(1);
				// Marks the Parametr table as changed in the smart cache, so cached reads taken
				// before the delete are not reused.
				dsDefault.SmartCacheProvider.SetUpdated("Parametr") ;
				// Items get indexes 0, 1, 2… in collection order.
				AV13indice = 0;
				AV21GXV1 = 1;
				while ( AV21GXV1 <= AV8SDTLimiteFunPL.Count )
				{
					AV10SDTLimiteFunPLItem = ((SdtSDTLimiteFunPL_SDTLimiteFunPLItem)AV8SDTLimiteFunPL.Item(AV21GXV1));
					// Builds the same code|carid|limit layout that the load path splits; Str with
					// width 4 and no decimals, then Trim, turns carid 12 and limit 30 into
					// 'AB|12|30'.
					AV14valores = StringUtil.Trim( AV10SDTLimiteFunPLItem.gxTpr_Atrccod) + "|" + StringUtil.Trim( StringUtil.Str( (decimal)(AV10SDTLimiteFunPLItem.gxTpr_Carid), 4, 0)) + "|" + StringUtil.Trim( StringUtil.Str( (decimal)(AV10SDTLimiteFunPLItem.gxTpr_Limite), 4, 0));
					GXt_char1 = "LICENCIAS";
					GXt_char3 = "MAXDIAS";
					// The table and parameter names go in through variables because ppargc takes
					// every argument by ref.
					new ppargc(context ).execute( ref  GXt_char1, ref  GXt_char3, ref  AV13indice, ref  AV14valores) ;
					AV13indice = (short)(AV13indice+1);
					AV21GXV1 = (int)(AV21GXV1+1);
				}
			}
			cleanup();
		}

		public override void cleanup( )
		{
			this.context.CommitDataStores("leegrabalimitesplanlicencia", pr_default);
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

		/// <summary>
		/// Resets the working fields and wires cursor 0's result columns to the P008L2 buffers;
		/// cursor 1, the delete, returns no columns.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P008L2_A310ParParamet = new string[] {""} ;
			P008L2_A309ParTabla = new string[] {""} ;
			P008L2_A300ParValorCa = new string[] {""} ;
			P008L2_A311ParIndice = new short[1] ;
			A310ParParamet = "";
			A309ParTabla = "";
			A300ParValorCa = "";
			AV10SDTLimiteFunPLItem = new SdtSDTLimiteFunPL_SDTLimiteFunPLItem(context);
			AV14valores = "";
			GXt_char1 = "";
			GXt_char3 = "";
			pr_default = new DataStoreProvider(context, new leegrabalimitesplanlicencia__default(),
				new Object[][] {
					new Object[] {
					P008L2_A310ParParamet, P008L2_A309ParTabla, P008L2_A300ParValorCa, P008L2_A311ParIndice
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV9funcion ;
		private short AV16FunAId ;
		private short A311ParIndice ;
		private short AV12Posicion ;
		private short AV15PosIni ;
		private short GXt_int2 ;
		private short AV13indice ;
		private int AV21GXV1 ;
		private string scmdbuf ;
		private string A310ParParamet ;
		private string A309ParTabla ;
		private string A300ParValorCa ;
		private string AV14valores ;
		private string GXt_char1 ;
		private string GXt_char3 ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem> aP2_SDTLimiteFunPL ;
		private IDataStoreProvider pr_default ;
		private string[] P008L2_A310ParParamet ;
		private string[] P008L2_A309ParTabla ;
		private string[] P008L2_A300ParValorCa ;
		private short[] P008L2_A311ParIndice ;
		private GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem> AV8SDTLimiteFunPL ;
		private SdtSDTLimiteFunPL_SDTLimiteFunPLItem AV10SDTLimiteFunPLItem ;
	}

	/// <summary>
	/// Supplies the two statements used above: cursor 0 reads the LICENCIAS/MAXDIAS rows ordered by
	/// ParIndice, and cursor 1 deletes them.
	/// </summary>
	public class leegrabalimitesplanlicencia__default : DataStoreHelperBase, IDataStoreHelper
	{

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new UpdateCursor(def[1])
			};
		}

		/// <summary>
		/// Shared by all instances and built on first use by cursorDefinitions.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP008L2;
				 prmP008L2 = new Object[] {
				};
				 Object[] prmP008L3;
				 prmP008L3 = new Object[] {
				};
				def= new CursorDef[] {
					new CursorDef("P008L2", "SELECT [ParParamet], [ParTabla], [ParValorCa], [ParIndice] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = 'LICENCIAS' and [ParParamet] = 'MAXDIAS' ORDER BY [ParTabla], [ParParamet], [ParIndice] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008L2,0, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P008L3", "DELETE FROM [Parametr]  WHERE [ParTabla] = 'LICENCIAS' and [ParParamet] = 'MAXDIAS'", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP008L3)
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				// Column order follows the SELECT; the two name columns are read as fixed
				// 30-character strings and ParValorCa as varchar.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((string[]) buf[1])[0] = rslt.getString(2, 30);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((short[]) buf[3])[0] = rslt.getShort(4);
					return;
			}
		}

	}

}

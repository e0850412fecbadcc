/*
 * Looks up one attribute value for a staff record. It queries the FunAtrVa table for rows whose
 * FunId and FunAId match the first two arguments, and it returns FunAValor through the third
 * by-reference argument. A caller can run execute or executeUdp synchronously, or executeSubmit to
 * queue the same work on a thread-pool thread against a fresh instance. On every path initialize
 * must run before executePrivate, because it creates the one-element buffers and the
 * DataStoreProvider that pfunatrvalores__default fills through getResults. executePrivate ends by
 * calling cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   public class pfunatrvalores : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context and loads the data stores, so IsMain is true and
      /// cleanup closes the connections this instance opened.
      /// </summary>
      public pfunatrvalores( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Nested entry: reuses the caller's context, so IsMain is false and cleanup leaves the
      /// shared connections open for the caller.
      /// </summary>
      public pfunatrvalores( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref int aP0_FunId ,
                           ref short aP1_FunAid ,
                           ref string aP2_FunAValor )
      {
         // The arguments are copied in before initialize and copied back after. initialize does
         // not reset AV10FunAValor, so if no row matches, the third argument comes back with the
         // value it was passed.
         this.AV8FunId = aP0_FunId;
         this.AV9FunAid = aP1_FunAid;
         this.AV10FunAValor = aP2_FunAValor;
         initialize();
         executePrivate();
         aP0_FunId=this.AV8FunId;
         aP1_FunAid=this.AV9FunAid;
         aP2_FunAValor=this.AV10FunAValor;
      }

      public string executeUdp( ref int aP0_FunId ,
                                ref short aP1_FunAid )
      {
         // Passes this instance's own aP2_FunAValor field as the third argument. With no matching
         // row, the returned value is whatever that field held, and execute writes the result back
         // into it.
         execute(ref aP0_FunId, ref aP1_FunAid, ref aP2_FunAValor);
         return AV10FunAValor ;
      }

      public void executeSubmit( ref int aP0_FunId ,
                                 ref short aP1_FunAid ,
                                 ref string aP2_FunAValor )
      {
         pfunatrvalores objpfunatrvalores;
         objpfunatrvalores = new pfunatrvalores();
         objpfunatrvalores.AV8FunId = aP0_FunId;
         objpfunatrvalores.AV9FunAid = aP1_FunAid;
         objpfunatrvalores.AV10FunAValor = aP2_FunAValor;
         objpfunatrvalores.context.SetSubmitInitialConfig(context);
         objpfunatrvalores.initialize();
         // The new instance gets its own context, seeded from this one by SetSubmitInitialConfig.
         // It is initialized here and then runs executePrivate on a thread-pool thread; this
         // method returns without waiting for it.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpfunatrvalores);
         aP0_FunId=this.AV8FunId;
         aP1_FunAid=this.AV9FunAid;
         aP2_FunAValor=this.AV10FunAValor;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pfunatrvalores)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Exceptions on the background thread are written to the event log under the
            // PlanCapacitacion source and then rethrown.
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P007Y2 */
         pr_default.execute(0, new Object[] {AV8FunId, AV9FunAid});
         // Status 101 marks the end of the result set. Each fetched row overwrites AV10FunAValor,
         // so when several rows match, the value read last is the one returned.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1205FunAId = P007Y2_A1205FunAId[0];
            A81FunId = P007Y2_A81FunId[0];
            A1208FunAValor = P007Y2_A1208FunAValor[0];
            A82FunAL = P007Y2_A82FunAL[0];
            AV10FunAValor = A1208FunAValor;
            pr_default.readNext(0);
         }
         // The cursor is closed before cleanup, whether or not any row was read.
         pr_default.close(0);
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // ExitApp runs in every case, but only an instance that created its own context closes
         // the connections.
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      protected void CloseOpenCursors()
      {
      }

      /// <summary>
      /// Runs before each execution. The one-element arrays are the buffers the cursor writes each
      /// row into, and their order here must match buf[0] to buf[3] in getResults.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "" ;
         P007Y2_A1205FunAId = new short[1] ;
         P007Y2_A81FunId = new int[1] ;
         P007Y2_A1208FunAValor = new string[] {""} ;
         P007Y2_A82FunAL = new short[1] ;
         A1208FunAValor = "" ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pfunatrvalores__default(),
            new Object[][] {
                new Object[] {
               P007Y2_A1205FunAId, P007Y2_A81FunId, P007Y2_A1208FunAValor, P007Y2_A82FunAL
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV9FunAid ;
      private short A1205FunAId ;
      private short A82FunAL ;
      private int AV8FunId ;
      private int A81FunId ;
      private string AV10FunAValor ;
      private string scmdbuf ;
      private string A1208FunAValor ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private int aP0_FunId ;
      private short aP1_FunAid ;
      private string aP2_FunAValor ;
      private IDataStoreProvider pr_default ;
      private short[] P007Y2_A1205FunAId ;
      private int[] P007Y2_A81FunId ;
      private string[] P007Y2_A1208FunAValor ;
      private short[] P007Y2_A82FunAL ;
   }

   public class pfunatrvalores__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// The cursor definitions are static and built on first use, then shared by every instance of
      /// the helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP007Y2;
            prmP007Y2 = new Object[] {
            new ParDef("@AV8FunId",GXType.Int32,9,0) ,
            new ParDef("@AV9FunAid",GXType.Int16,4,0)
            };
            // Both parameters bind by name. The NOLOCK hint reads without taking shared locks on
            // the table.
            def= new CursorDef[] {
                new CursorDef("P007Y2", "SELECT [FunAId], [FunId], [FunAValor], [FunAL] FROM [FunAtrVa] WITH (NOLOCK) WHERE ([FunId] = @AV8FunId) AND ([FunAId] = @AV9FunAid) ORDER BY [FunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007Y2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Columns are read by 1-based position in SELECT order, and FunAValor is read with a
            // length of 200.
            case 0 :
               ((short[]) buf[0])[0] = rslt.getShort(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((string[]) buf[2])[0] = rslt.getString(3, 200);
               ((short[]) buf[3])[0] = rslt.getShort(4);
               return;
      }
   }

   }

}

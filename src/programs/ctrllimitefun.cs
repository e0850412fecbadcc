/*
 * Checks whether an employee's planned leave over a date range would exceed a per-day limit on how
 * many employees may be on leave at once. The entry points copy the inputs into fields, and
 * initialize builds the two database cursors. executePrivate then loads the limit table and works
 * out which limit line and limit apply to the requesting employee. For each day in the range it
 * counts the other employees on leave that map to the same line, and sets the return code and
 * message once that count reaches the limit. S111 shares state with the loop through
 * AV23FunIdEnPeriodo and AV24FunALEnPeriodo as inputs and AV19CarId as output, and
 * ctrllimitefun__default supplies the SQL and the column-to-buffer mapping.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
using System.Data.SqlTypes;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Procedure;
using System.Xml.Serialization;
using System.Threading;
namespace GeneXus.Programs {
   public class ctrllimitefun : GXProcedure
   {
      public ctrllimitefun( )
      {
         // A standalone instance creates its own context and data stores and sets IsMain, so
         // cleanup will close the connections it opened.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      /// <summary>
      /// When a caller passes its context in, IsMain is false, so cleanup leaves that caller's
      /// connections open.
      /// </summary>
      public ctrllimitefun( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Synchronous entry point. It stores the inputs in fields, resets the outputs to 0 and
      /// empty, runs the check, and copies retN and retMsg back out.
      /// </summary>
      public void execute( int aP0_FunId ,
                           short aP1_FunAL ,
                           DateTime aP2_PLiFecInicio ,
                           DateTime aP3_PLiFecFin ,
                           short aP4_FunAId ,
                           out short aP5_retN ,
                           out string aP6_retMsg )
      {
         this.AV17FunId = aP0_FunId;
         this.AV18FunAL = aP1_FunAL;
         this.AV8PLiFecInicio = aP2_PLiFecInicio;
         this.AV9PLiFecFin = aP3_PLiFecFin;
         this.AV13FunAId = aP4_FunAId;
         this.AV10retN = 0 ;
         this.AV11retMsg = "" ;
         initialize();
         executePrivate();
         aP5_retN=this.AV10retN;
         aP6_retMsg=this.AV11retMsg;
      }

      /// <summary>
      /// Runs execute and returns the message as the result value, with the numeric code still in
      /// the out parameter.
      /// </summary>
      public string executeUdp( int aP0_FunId ,
                                short aP1_FunAL ,
                                DateTime aP2_PLiFecInicio ,
                                DateTime aP3_PLiFecFin ,
                                short aP4_FunAId ,
                                out short aP5_retN )
      {
         execute(aP0_FunId, aP1_FunAL, aP2_PLiFecInicio, aP3_PLiFecFin, aP4_FunAId, out aP5_retN, out aP6_retMsg);
         return AV11retMsg ;
      }

      /// <summary>
      /// Sets up a fresh instance with the inputs and queues its executePrivateCatch on the thread
      /// pool, wrapped so the current culture carries over. The out values are read from this
      /// instance, not from the queued one.
      /// </summary>
      public void executeSubmit( int aP0_FunId ,
                                 short aP1_FunAL ,
                                 DateTime aP2_PLiFecInicio ,
                                 DateTime aP3_PLiFecFin ,
                                 short aP4_FunAId ,
                                 out short aP5_retN ,
                                 out string aP6_retMsg )
      {
         ctrllimitefun objctrllimitefun;
         objctrllimitefun = new ctrllimitefun();
         objctrllimitefun.AV17FunId = aP0_FunId;
         objctrllimitefun.AV18FunAL = aP1_FunAL;
         objctrllimitefun.AV8PLiFecInicio = aP2_PLiFecInicio;
         objctrllimitefun.AV9PLiFecFin = aP3_PLiFecFin;
         objctrllimitefun.AV13FunAId = aP4_FunAId;
         objctrllimitefun.AV10retN = 0 ;
         objctrllimitefun.AV11retMsg = "" ;
         // Gives the new instance's own context the submit configuration taken from the calling
         // context.
         objctrllimitefun.context.SetSubmitInitialConfig(context);
         objctrllimitefun.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objctrllimitefun);
         aP5_retN=this.AV10retN;
         aP6_retMsg=this.AV11retMsg;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((ctrllimitefun)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is written to the event log under "PlanCapacitacion" and then
            // rethrown, so the worker thread still sees the failure.
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         AV10retN = 0;
         AV11retMsg = "";
         // Fills AV20SDTLimiteFunPL with the limit lines for AV13FunAId. The collection is passed
         // by ref, and each later licgetlimite call receives that same collection.
         new leegrabalimitesplanlicencia(context ).execute(  1,  AV13FunAId, ref  AV20SDTLimiteFunPL) ;
         // Seeds the lookup fields with the requesting employee, so the S111 call below finds that
         // employee's cargo.
         AV23FunIdEnPeriodo = AV17FunId;
         AV24FunALEnPeriodo = AV18FunAL;
         // Gets the requesting employee's attribute value in AV16FunAValor, which is used to
         // choose the employee's limit line.
         new pgetvalatradicional(context ).execute( AV17FunId,  AV18FunAL,  AV13FunAId, out  AV14FunAValF, out  AV15FunAValN, out  AV16FunAValor) ;
         /* Execute user subroutine: 'CARGA_DATOS_FUNCIONARIO' */
         S111 ();
         if ( returnInSub )
         {
            this.cleanup();
            return;
         }
         // Resolves the limit and the line number for the requester from the attribute value and
         // cargo. AV22nroLinea is the key that other employees are matched against.
         new licgetlimite(context ).execute( AV16FunAValor,  AV19CarId, ref  AV20SDTLimiteFunPL, out  AV21limite, out  AV22nroLinea) ;
         // A limit of zero skips every day check, so retN stays 0 and the message stays empty.
         if ( AV21limite != 0 )
         {
            AV12Fecha = AV8PLiFecInicio;
            // ResetTime on both sides compares dates only. The loop ends after the last day, or
            // once a day has set retN to a nonzero value.
            while ( ( DateTimeUtil.ResetTime( AV12Fecha) <= DateTimeUtil.ResetTime( AV9PLiFecFin) ) && ( AV10retN == 0 ) )
            {
               // The counter starts again for each day, because the limit applies per day.
               AV26Contador = 0;
               /* Using cursor P008K2 */
               pr_default.execute(0, new Object[] {AV12Fecha, AV17FunId});
               // Status 101 is the end-of-rows signal, so the inner loop visits every matching
               // leave row for the day.
               while ( (pr_default.getStatus(0) != 101) )
               {
                  A1300TLicId = P008K2_A1300TLicId[0];
                  n1300TLicId = P008K2_n1300TLicId[0];
                  A81FunId = P008K2_A81FunId[0];
                  n81FunId = P008K2_n81FunId[0];
                  A1310TLicTipo = P008K2_A1310TLicTipo[0];
                  n1310TLicTipo = P008K2_n1310TLicTipo[0];
                  A1303PLiFecFin = P008K2_A1303PLiFecFin[0];
                  n1303PLiFecFin = P008K2_n1303PLiFecFin[0];
                  A1302PLiFecInic = P008K2_A1302PLiFecInic[0];
                  n1302PLiFecInic = P008K2_n1302PLiFecInic[0];
                  A82FunAL = P008K2_A82FunAL[0];
                  n82FunAL = P008K2_n82FunAL[0];
                  A1299PLiCorrel = P008K2_A1299PLiCorrel[0];
                  A1310TLicTipo = P008K2_A1310TLicTipo[0];
                  n1310TLicTipo = P008K2_n1310TLicTipo[0];
                  // Points the lookup fields at this row's employee, so pgetvalatradicional and
                  // S111 work on that person and not on the requester.
                  AV23FunIdEnPeriodo = A81FunId;
                  AV24FunALEnPeriodo = A82FunAL;
                  new pgetvalatradicional(context ).execute( AV23FunIdEnPeriodo,  AV24FunALEnPeriodo,  AV13FunAId, out  AV14FunAValF, out  AV15FunAValN, out  AV28FunAValorAux) ;
                  /* Execute user subroutine: 'CARGA_DATOS_FUNCIONARIO' */
                  S111 ();
                  if ( returnInSub )
                  {
                     pr_default.close(0);
                     this.cleanup();
                     return;
                  }
                  // Computes this employee's limit line with the same collection, so rows can be
                  // compared by line number.
                  new licgetlimite(context ).execute( AV28FunAValorAux,  AV19CarId, ref  AV20SDTLimiteFunPL, out  AV27limiteAux, out  AV25NroLineaAux) ;
                  // Only employees whose line equals the requester's line count toward the limit.
                  if ( AV22nroLinea == AV25NroLineaAux )
                  {
                     AV26Contador = (short)(AV26Contador+1);
                     // This fires when the count of other employees reaches the limit. With a
                     // limit of 2, the first match leaves Contador at 1 (1 < 2, so it goes on) and
                     // the second makes it 2, which sets retN to 1. The remaining rows of that day
                     // are still read, and the outer loop stops before the next day.
                     if ( ! ( AV26Contador < AV21limite ) )
                     {
                        AV10retN = 1;
                        AV11retMsg = "Supera la cantidad máxima de funcionarios de licencia para el día "+context.localUtil.Format( AV12Fecha, "99/99/99");
                        // The group code and description are appended only when the line's Atrccod
                        // is not blank after trimming trailing spaces.
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( ((SdtSDTLimiteFunPL_SDTLimiteFunPLItem)AV20SDTLimiteFunPL.Item(AV22nroLinea)).gxTpr_Atrccod)) )
                        {
                           AV11retMsg = AV11retMsg+", grupo "+((SdtSDTLimiteFunPL_SDTLimiteFunPLItem)AV20SDTLimiteFunPL.Item(AV22nroLinea)).gxTpr_Atrccod+" - "+((SdtSDTLimiteFunPL_SDTLimiteFunPLItem)AV20SDTLimiteFunPL.Item(AV22nroLinea)).gxTpr_Atrcdes;
                        }
                        // The cargo is appended only when the line's Carid is nonzero, formatted
                        // by Str to width 4 with no decimals.
                        if ( 0 != ((SdtSDTLimiteFunPL_SDTLimiteFunPLItem)AV20SDTLimiteFunPL.Item(AV22nroLinea)).gxTpr_Carid )
                        {
                           AV11retMsg = AV11retMsg+", cargo "+StringUtil.Str( (decimal)(((SdtSDTLimiteFunPL_SDTLimiteFunPLItem)AV20SDTLimiteFunPL.Item(AV22nroLinea)).gxTpr_Carid), 4, 0)+" - "+((SdtSDTLimiteFunPL_SDTLimiteFunPLItem)AV20SDTLimiteFunPL.Item(AV22nroLinea)).gxTpr_Cardesc1;
                        }
                     }
                  }
                  pr_default.readNext(0);
               }
               // The cursor is closed after each day so that the next pr_default.execute(0, ...)
               // can reopen it with the new date.
               pr_default.close(0);
               // Moves forward one day. DAdd adds whole days, so the loop visits each date from
               // start to end inclusive.
               AV12Fecha = DateTimeUtil.DAdd( AV12Fecha, 1);
            }
         }
         this.cleanup();
      }

      /// <summary>
      /// Looks up the cargo of the employee in AV23FunIdEnPeriodo/AV24FunALEnPeriodo and stores it
      /// in AV19CarId, which licgetlimite reads next.
      /// </summary>
      protected void S111( )
      {
         /* 'CARGA_DATOS_FUNCIONARIO' Routine */
         returnInSub = false;
         // This flag records whether the cursor returned a row. A result of 0 triggers the
         // fallback below.
         AV33GXLvl57 = 0;
         /* Using cursor P008K3 */
         pr_default.execute(1, new Object[] {AV23FunIdEnPeriodo, AV24FunALEnPeriodo});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A82FunAL = P008K3_A82FunAL[0];
            n82FunAL = P008K3_n82FunAL[0];
            A81FunId = P008K3_A81FunId[0];
            n81FunId = P008K3_n81FunId[0];
            A125FunCarId = P008K3_A125FunCarId[0];
            n125FunCarId = P008K3_n125FunCarId[0];
            AV33GXLvl57 = 1;
            AV19CarId = A125FunCarId;
            // Only the first row is used. The query is already TOP 1, and the break leaves the
            // loop after it.
            if (true) break;
         }
         pr_default.close(1);
         // With no cargo row, AV19CarId is set to 0. Without this it would keep the value from the
         // previous employee.
         if ( AV33GXLvl57 == 0 )
         {
            AV19CarId = 0;
         }
      }

      public override void cleanup( )
      {
         // Run in this order: cursors first, connections only for a standalone instance, then
         // ExitApp.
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
      /// Allocates a one-element array for every column and null flag. The DataStoreProvider writes
      /// each fetched row into element 0 of these arrays.
      /// </summary>
      public override void initialize( )
      {
         AV11retMsg = "";
         AV20SDTLimiteFunPL = new GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem>( context, "SDTLimiteFunPLItem", "GenteAGv2");
         AV14FunAValF = (DateTime)(DateTime.MinValue);
         AV16FunAValor = "";
         AV12Fecha = (DateTime)(DateTime.MinValue);
         scmdbuf = "";
         P008K2_A1300TLicId = new string[] {""} ;
         P008K2_n1300TLicId = new bool[] {false} ;
         P008K2_A81FunId = new int[1] ;
         P008K2_n81FunId = new bool[] {false} ;
         P008K2_A1310TLicTipo = new string[] {""} ;
         P008K2_n1310TLicTipo = new bool[] {false} ;
         P008K2_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
         P008K2_n1303PLiFecFin = new bool[] {false} ;
         P008K2_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         P008K2_n1302PLiFecInic = new bool[] {false} ;
         P008K2_A82FunAL = new short[1] ;
         P008K2_n82FunAL = new bool[] {false} ;
         P008K2_A1299PLiCorrel = new long[1] ;
         A1300TLicId = "";
         A1310TLicTipo = "";
         A1303PLiFecFin = (DateTime)(DateTime.MinValue);
         A1302PLiFecInic = (DateTime)(DateTime.MinValue);
         AV28FunAValorAux = "";
         P008K3_A82FunAL = new short[1] ;
         P008K3_n82FunAL = new bool[] {false} ;
         P008K3_A81FunId = new int[1] ;
         P008K3_n81FunId = new bool[] {false} ;
         P008K3_A125FunCarId = new short[1] ;
         P008K3_n125FunCarId = new bool[] {false} ;
         // The order of the arrays in each inner array must match the buf indexes used in
         // getResults. Cursor 0 uses 13 slots and cursor 1 uses 4.
         pr_default = new DataStoreProvider(context, new ctrllimitefun__default(),
            new Object[][] {
                new Object[] {
               P008K2_A1300TLicId, P008K2_n1300TLicId, P008K2_A81FunId, P008K2_n81FunId, P008K2_A1310TLicTipo, P008K2_n1310TLicTipo, P008K2_A1303PLiFecFin, P008K2_n1303PLiFecFin, P008K2_A1302PLiFecInic, P008K2_n1302PLiFecInic,
               P008K2_A82FunAL, P008K2_n82FunAL, P008K2_A1299PLiCorrel
               }
               , new Object[] {
               P008K3_A82FunAL, P008K3_A81FunId, P008K3_A125FunCarId, P008K3_n125FunCarId
               }
            }
         );
         // Clears the context error code before any execution.
         context.Gx_err = 0;
      }

      private short AV18FunAL ;
      private short AV13FunAId ;
      private short AV10retN ;
      private short AV24FunALEnPeriodo ;
      private short AV19CarId ;
      /// <summary>
      /// The per-day limit for the requester's line, as returned by licgetlimite.
      /// </summary>
      private short AV21limite ;
      private short AV22nroLinea ;
      /// <summary>
      /// Number of other employees matched to the requester's line on the current day.
      /// </summary>
      private short AV26Contador ;
      private short A82FunAL ;
      private short AV27limiteAux ;
      private short AV25NroLineaAux ;
      private short AV33GXLvl57 ;
      private short A125FunCarId ;
      private int AV17FunId ;
      private int AV23FunIdEnPeriodo ;
      private int A81FunId ;
      private long A1299PLiCorrel ;
      private decimal AV15FunAValN ;
      private string AV11retMsg ;
      private string AV16FunAValor ;
      private string scmdbuf ;
      private string A1300TLicId ;
      private string A1310TLicTipo ;
      private string AV28FunAValorAux ;
      private DateTime AV8PLiFecInicio ;
      private DateTime AV9PLiFecFin ;
      private DateTime AV14FunAValF ;
      private DateTime AV12Fecha ;
      private DateTime A1303PLiFecFin ;
      private DateTime A1302PLiFecInic ;
      /// <summary>
      /// Reset to false at the start of S111, and checked after each call to decide whether to
      /// clean up and return early.
      /// </summary>
      private bool returnInSub ;
      private bool n1300TLicId ;
      private bool n81FunId ;
      private bool n1310TLicTipo ;
      private bool n1303PLiFecFin ;
      private bool n1302PLiFecInic ;
      private bool n82FunAL ;
      private bool n125FunCarId ;
      private IDataStoreProvider pr_default ;
      private string[] P008K2_A1300TLicId ;
      private bool[] P008K2_n1300TLicId ;
      private int[] P008K2_A81FunId ;
      private bool[] P008K2_n81FunId ;
      private string[] P008K2_A1310TLicTipo ;
      private bool[] P008K2_n1310TLicTipo ;
      private DateTime[] P008K2_A1303PLiFecFin ;
      private bool[] P008K2_n1303PLiFecFin ;
      private DateTime[] P008K2_A1302PLiFecInic ;
      private bool[] P008K2_n1302PLiFecInic ;
      private short[] P008K2_A82FunAL ;
      private bool[] P008K2_n82FunAL ;
      private long[] P008K2_A1299PLiCorrel ;
      private short[] P008K3_A82FunAL ;
      private bool[] P008K3_n82FunAL ;
      private int[] P008K3_A81FunId ;
      private bool[] P008K3_n81FunId ;
      private short[] P008K3_A125FunCarId ;
      private bool[] P008K3_n125FunCarId ;
      /// <summary>
      /// Limit lines indexed by line number. Error messages read Atrccod, Atrcdes, Carid and
      /// Cardesc1 from the item at AV22nroLinea.
      /// </summary>
      private GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem> AV20SDTLimiteFunPL ;
      private short aP5_retN ;
      private string aP6_retMsg ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
   }

   /// <summary>
   /// Supplies the cursor definitions and result mapping for the two queries used by ctrllimitefun,
   /// by cursor index 0 and 1.
   /// </summary>
   public class ctrllimitefun__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
    }

    /// <summary>
    /// Static, so the definitions are built once and shared by every helper instance.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       // Lazy initialization. Later calls to getCursors reuse the existing definitions.
       if ( def == null )
       {
          Object[] prmP008K2;
          prmP008K2 = new Object[] {
          new ParDef("@AV12Fecha",GXType.Date,8,0) ,
          new ParDef("@AV17FunId",GXType.Int32,9,0)
          };
          Object[] prmP008K3;
          prmP008K3 = new Object[] {
          new ParDef("@AV23FunIdEnPeriodo",GXType.Int32,9,0) ,
          new ParDef("@AV24FunALEnPeriodo",GXType.Int16,4,0)
          };
          // P008K2 returns leave plan rows whose interval covers the day, that belong to another
          // FunId, and whose leave type code is 'LA', ordered by PLiCorrel. The filter on T2 drops
          // rows with no matching TipoLice. P008K3 returns one CargosFu row for the FunId and
          // FunAL pair.
          def = new CursorDef[] {
              new CursorDef("P008K2", "SELECT T1.[TLicId], T1.[FunId], T2.[TLicTipo], T1.[PLiFecFin], T1.[PLiFecInic], T1.[FunAL], T1.[PLiCorrel] FROM ([PlanLice] T1 WITH (NOLOCK) LEFT JOIN [TipoLice] T2 WITH (NOLOCK) ON T2.[TLicId] = T1.[TLicId]) WHERE (T1.[PLiFecInic] <= @AV12Fecha and T1.[PLiFecFin] >= @AV12Fecha) AND (T1.[FunId] <> @AV17FunId) AND (T2.[TLicTipo] = 'LA') ORDER BY T1.[PLiCorrel] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008K2,100, GxCacheFrequency.OFF,true,false )
             ,new CursorDef("P008K3", "SELECT TOP 1 [FunAL], [FunId], [FunCarId] FROM [CargosFu] WITH (NOLOCK) WHERE [FunId] = @AV23FunIdEnPeriodo and [FunAL] = @AV24FunALEnPeriodo ORDER BY [FunId], [FunAL] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008K3,1, GxCacheFrequency.OFF,false,true )
          };
       }
    }

    /// <summary>
    /// Copies the current row into element 0 of the buffer arrays, by cursor index. Column ordinals
    /// start at 1, and each wasNull call applies to the column read just before it.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // TLicId is read as 8 characters and TLicTipo as 2. PLiCorrel is read without a null
             // flag.
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 8);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((int[]) buf[2])[0] = rslt.getInt(2);
                ((bool[]) buf[3])[0] = rslt.wasNull(2);
                ((string[]) buf[4])[0] = rslt.getString(3, 2);
                ((bool[]) buf[5])[0] = rslt.wasNull(3);
                ((DateTime[]) buf[6])[0] = rslt.getGXDate(4);
                ((bool[]) buf[7])[0] = rslt.wasNull(4);
                ((DateTime[]) buf[8])[0] = rslt.getGXDate(5);
                ((bool[]) buf[9])[0] = rslt.wasNull(5);
                ((short[]) buf[10])[0] = rslt.getShort(6);
                ((bool[]) buf[11])[0] = rslt.wasNull(6);
                ((long[]) buf[12])[0] = rslt.getLong(7);
                break;
             // Only FunCarId gets a null flag here. FunAL and FunId are filtered by equality, so
             // the query cannot return them as null.
             case 1 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                break;
       }
    }

 }

}

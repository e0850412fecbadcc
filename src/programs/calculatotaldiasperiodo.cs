/*
 * Checks a planned range of days against a per-period maximum. It sums the days of PlanLice rows
 * with the given TLicId and FunId that overlap the period
 * AV21TLicFecDesdePeriodo..AV23TLicFecHastaPeriodo, adds the days of the range passed in, and sets
 * a message when the total exceeds AV25TLicMaxDiasPeriodo. Rows lying wholly inside the period add
 * their stored PLiDias. Rows that cross a period edge are clamped to the period, and the day count
 * returned by planlicencia1 is added instead. calculatotaldiasperiodo__default builds the SELECT
 * at run time and copies each row into the single-slot P008I2 arrays that the loop reads.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
namespace GeneXus.Programs {
   /// <summary>
   /// The entry points copy their arguments into the AV fields, then call initialize and
   /// executePrivate in that order. executePrivate reads only those fields and the cursor buffers,
   /// and leaves its result in AV11retMsg.
   /// </summary>
   public class calculatotaldiasperiodo : GXProcedure
   {
      /// <summary>
      /// Creates and owns its own context and loads the data stores. Because IsMain is true,
      /// cleanup closes the connections when the run ends.
      /// </summary>
      public calculatotaldiasperiodo( )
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
      /// Uses the caller's context and its open connections. Because IsMain is false, cleanup
      /// leaves those connections open for the caller.
      /// </summary>
      public calculatotaldiasperiodo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// An empty aP11_retMsg means the total stays within the maximum. A non-empty value is the
      /// message built at the end of executePrivate. initialize must run before executePrivate,
      /// because it creates pr_default and the row buffers.
      /// </summary>
      public void execute( int aP0_FunId ,
                           short aP1_FunAL ,
                           long aP2_PLiCorrel ,
                           string aP3_TLicId ,
                           string aP4_TLicFecFin ,
                           DateTime aP5_PLiFecInicio ,
                           DateTime aP6_PLiFecFin ,
                           short aP7_TLicMaxDiasPeriodo ,
                           DateTime aP8_TLicFecDesdePeriodo ,
                           DateTime aP9_TLicFecHastaPeriodo ,
                           int aP10_Dias ,
                           out string aP11_retMsg )
      {
         this.AV20FunId = aP0_FunId;
         this.AV19FunAL = aP1_FunAL;
         this.AV8PLiCorrel = aP2_PLiCorrel;
         this.AV24TLicId = aP3_TLicId;
         this.AV22TLicFecFin = aP4_TLicFecFin;
         this.AV16PLiFecInicio = aP5_PLiFecInicio;
         this.AV17PLiFecFin = aP6_PLiFecFin;
         this.AV25TLicMaxDiasPeriodo = aP7_TLicMaxDiasPeriodo;
         this.AV21TLicFecDesdePeriodo = aP8_TLicFecDesdePeriodo;
         this.AV23TLicFecHastaPeriodo = aP9_TLicFecHastaPeriodo;
         this.AV10Dias = aP10_Dias;
         this.AV11retMsg = "" ;
         initialize();
         executePrivate();
         aP11_retMsg=this.AV11retMsg;
      }

      /// <summary>
      /// Same steps as execute, but returns the message instead of writing it to an out parameter.
      /// </summary>
      public string executeUdp( int aP0_FunId ,
                                short aP1_FunAL ,
                                long aP2_PLiCorrel ,
                                string aP3_TLicId ,
                                string aP4_TLicFecFin ,
                                DateTime aP5_PLiFecInicio ,
                                DateTime aP6_PLiFecFin ,
                                short aP7_TLicMaxDiasPeriodo ,
                                DateTime aP8_TLicFecDesdePeriodo ,
                                DateTime aP9_TLicFecHastaPeriodo ,
                                int aP10_Dias )
      {
         this.AV20FunId = aP0_FunId;
         this.AV19FunAL = aP1_FunAL;
         this.AV8PLiCorrel = aP2_PLiCorrel;
         this.AV24TLicId = aP3_TLicId;
         this.AV22TLicFecFin = aP4_TLicFecFin;
         this.AV16PLiFecInicio = aP5_PLiFecInicio;
         this.AV17PLiFecFin = aP6_PLiFecFin;
         this.AV25TLicMaxDiasPeriodo = aP7_TLicMaxDiasPeriodo;
         this.AV21TLicFecDesdePeriodo = aP8_TLicFecDesdePeriodo;
         this.AV23TLicFecHastaPeriodo = aP9_TLicFecHastaPeriodo;
         this.AV10Dias = aP10_Dias;
         this.AV11retMsg = "" ;
         initialize();
         executePrivate();
         aP11_retMsg=this.AV11retMsg;
         return AV11retMsg ;
      }

      /// <summary>
      /// Fills a fresh instance that has its own context, copies the submit settings of this
      /// context into it, initializes it, and hands it to Submit, which runs executePrivateCatch
      /// with that instance.
      /// </summary>
      public void executeSubmit( int aP0_FunId ,
                                 short aP1_FunAL ,
                                 long aP2_PLiCorrel ,
                                 string aP3_TLicId ,
                                 string aP4_TLicFecFin ,
                                 DateTime aP5_PLiFecInicio ,
                                 DateTime aP6_PLiFecFin ,
                                 short aP7_TLicMaxDiasPeriodo ,
                                 DateTime aP8_TLicFecDesdePeriodo ,
                                 DateTime aP9_TLicFecHastaPeriodo ,
                                 int aP10_Dias ,
                                 out string aP11_retMsg )
      {
         calculatotaldiasperiodo objcalculatotaldiasperiodo;
         objcalculatotaldiasperiodo = new calculatotaldiasperiodo();
         objcalculatotaldiasperiodo.AV20FunId = aP0_FunId;
         objcalculatotaldiasperiodo.AV19FunAL = aP1_FunAL;
         objcalculatotaldiasperiodo.AV8PLiCorrel = aP2_PLiCorrel;
         objcalculatotaldiasperiodo.AV24TLicId = aP3_TLicId;
         objcalculatotaldiasperiodo.AV22TLicFecFin = aP4_TLicFecFin;
         objcalculatotaldiasperiodo.AV16PLiFecInicio = aP5_PLiFecInicio;
         objcalculatotaldiasperiodo.AV17PLiFecFin = aP6_PLiFecFin;
         objcalculatotaldiasperiodo.AV25TLicMaxDiasPeriodo = aP7_TLicMaxDiasPeriodo;
         objcalculatotaldiasperiodo.AV21TLicFecDesdePeriodo = aP8_TLicFecDesdePeriodo;
         objcalculatotaldiasperiodo.AV23TLicFecHastaPeriodo = aP9_TLicFecHastaPeriodo;
         objcalculatotaldiasperiodo.AV10Dias = aP10_Dias;
         objcalculatotaldiasperiodo.AV11retMsg = "" ;
         objcalculatotaldiasperiodo.context.SetSubmitInitialConfig(context);
         objcalculatotaldiasperiodo.initialize();
         Submit( executePrivateCatch,objcalculatotaldiasperiodo);
         aP11_retMsg=this.AV11retMsg;
      }

      /// <summary>
      /// Runs the submitted instance. Any exception is written to the event log under
      /// "PlanCapacitacion" and then rethrown, so the failure still reaches Submit.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((calculatotaldiasperiodo)(stateInfo)).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      /// <summary>
      /// The total starts at 0 on every run, so reusing an instance does not carry over days from
      /// an earlier call.
      /// </summary>
      private void executePrivate( )
      {
         AV11retMsg = "" ;
         AV12DiasTotales = 0 ;
         // The object array must keep the order of the parameters of conditional_P008I2, because
         // getDynamicStatement casts its entries by position. Of these values, only AV8PLiCorrel
         // changes the WHERE text that gets built.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV8PLiCorrel ,
                                              A1299PLiCorrel ,
                                              A1303PLiFecFin ,
                                              AV21TLicFecDesdePeriodo ,
                                              A1302PLiFecInic ,
                                              AV23TLicFecHastaPeriodo ,
                                              A81FunId ,
                                              AV20FunId ,
                                              AV24TLicId ,
                                              A1300TLicId } ,
                                              new int[]{
                                              4, 4, 8, 10, 8, 8, 10, 8, 3, 10, 3, 10
                                              }
         });
         /* Using cursor P008I2 */
         pr_default.execute(0, new Object[] {AV24TLicId, AV21TLicFecDesdePeriodo, AV23TLicFecHastaPeriodo, AV20FunId, AV8PLiCorrel});
         // Reads one row per pass. readNext at the end of the body moves on, and the loop stops
         // when getStatus reports 101.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // getResults has just written the current row into slot 0 of each P008I2 array, so
            // these copies always hold the row being processed.
            A81FunId = P008I2_A81FunId[0] ;
            n81FunId = P008I2_n81FunId[0] ;
            A1300TLicId = P008I2_A1300TLicId[0] ;
            n1300TLicId = P008I2_n1300TLicId[0] ;
            A1302PLiFecInic = P008I2_A1302PLiFecInic[0] ;
            n1302PLiFecInic = P008I2_n1302PLiFecInic[0] ;
            A1303PLiFecFin = P008I2_A1303PLiFecFin[0] ;
            n1303PLiFecFin = P008I2_n1303PLiFecFin[0] ;
            A1299PLiCorrel = P008I2_A1299PLiCorrel[0] ;
            A1301PLiDias = P008I2_A1301PLiDias[0] ;
            n1301PLiDias = P008I2_n1301PLiDias[0] ;
            A82FunAL = P008I2_A82FunAL[0] ;
            n82FunAL = P008I2_n82FunAL[0] ;
            // The row lies wholly inside the period, with times ignored on both sides. Its stored
            // PLiDias is used as is.
            if ( ( DateTimeUtil.ResetTime( A1302PLiFecInic ) >= DateTimeUtil.ResetTime( AV21TLicFecDesdePeriodo ) ) && ( DateTimeUtil.ResetTime( A1303PLiFecFin ) <= DateTimeUtil.ResetTime( AV23TLicFecHastaPeriodo ) ) )
            {
               // The sum is cast to short, so a total above 32767 wraps to a negative value.
               AV12DiasTotales = (short)(AV12DiasTotales+A1301PLiDias);
            }
            else
            {
               // The row crosses a period edge, because the query keeps only overlapping rows. Its
               // start is clamped to the later of its own start and the period start.
               if ( DateTimeUtil.ResetTime( A1302PLiFecInic ) >= DateTimeUtil.ResetTime( AV21TLicFecDesdePeriodo ) )
               {
                  AV36PLiFecInicio_aux = A1302PLiFecInic ;
               }
               else
               {
                  AV36PLiFecInicio_aux = AV21TLicFecDesdePeriodo ;
               }
               // Its end is clamped to the earlier of its own end and the period end. For example,
               // a row running from 5 days before the period start to 3 days after it is counted
               // only from the period start to that third day.
               if ( DateTimeUtil.ResetTime( A1303PLiFecFin ) <= DateTimeUtil.ResetTime( AV23TLicFecHastaPeriodo ) )
               {
                  AV35PLiFecFin_aux = A1303PLiFecFin ;
               }
               else
               {
                  AV35PLiFecFin_aux = AV23TLicFecHastaPeriodo ;
               }
               // GXt_int1 is only a carrier for the last out argument of planlicencia1, and its
               // result goes back into AV29diasFaltantes_dummy.
               GXt_int1 = (short)(AV29diasFaltantes_dummy);
               // Passes the clamped dates by ref, with the year taken from the row's own start,
               // not from the clamped start. AV32PLiCorrel_dummy is never set in this class, so it
               // goes in as 0. AV33PLiDias goes in by ref still holding any value left from an
               // earlier call.
               new GeneXus.Programs.planlicencia1(context ).execute(  "FEC-FIN",  A81FunId,  A82FunAL,  AV32PLiCorrel_dummy,  AV24TLicId,  AV22TLicFecFin,  (short)(DateTimeUtil.Year( A1302PLiFecInic)),  AV31PLiCantDiasModificado_dummy,  (short)(AV30diasGenerados_dummy),  AV34PLiEstado_dummy, ref  AV33PLiDias, ref  AV36PLiFecInicio_aux, ref  AV35PLiFecFin_aux, ref  AV37PLiFecReintegro_dummy, out  AV27DiaFecInicio_dummy, out  AV26DiaFecFin_dummy, out  AV28DiaFecReintegro_dummy, out  GXt_int1) ;
               AV29diasFaltantes_dummy = GXt_int1;
               // Adds whatever planlicencia1 left in AV33PLiDias.
               AV12DiasTotales = (short)(AV12DiasTotales+AV33PLiDias);
            }
            pr_default.readNext(0);
         }
         // Closes cursor 0 before the range passed in is handled, which needs no query.
         pr_default.close(0);
         // The same full-or-clamped choice is applied to the range passed in, using AV10Dias when
         // it lies wholly inside the period.
         if ( ( DateTimeUtil.ResetTime( AV16PLiFecInicio ) >= DateTimeUtil.ResetTime( AV21TLicFecDesdePeriodo ) ) && ( DateTimeUtil.ResetTime( AV17PLiFecFin ) <= DateTimeUtil.ResetTime( AV23TLicFecHastaPeriodo ) ) )
         {
            AV12DiasTotales = (short)(AV12DiasTotales+AV10Dias);
         }
         else
         {
            if ( DateTimeUtil.ResetTime( AV16PLiFecInicio ) >= DateTimeUtil.ResetTime( AV21TLicFecDesdePeriodo ) )
            {
               AV36PLiFecInicio_aux = AV16PLiFecInicio ;
            }
            else
            {
               AV36PLiFecInicio_aux = AV21TLicFecDesdePeriodo ;
            }
            if ( DateTimeUtil.ResetTime( AV17PLiFecFin ) <= DateTimeUtil.ResetTime( AV23TLicFecHastaPeriodo ) )
            {
               AV35PLiFecFin_aux = AV17PLiFecFin ;
            }
            else
            {
               AV35PLiFecFin_aux = AV23TLicFecHastaPeriodo ;
            }
            GXt_int1 = (short)(AV29diasFaltantes_dummy);
            // Unlike the call inside the loop, this one passes the caller's FunId, FunAL and
            // PLiCorrel, with the year of AV16PLiFecInicio.
            new GeneXus.Programs.planlicencia1(context ).execute(  "FEC-FIN",  AV20FunId,  AV19FunAL,  AV8PLiCorrel,  AV24TLicId,  AV22TLicFecFin,  (short)(DateTimeUtil.Year( AV16PLiFecInicio)),  AV31PLiCantDiasModificado_dummy,  (short)(AV30diasGenerados_dummy),  AV34PLiEstado_dummy, ref  AV33PLiDias, ref  AV36PLiFecInicio_aux, ref  AV35PLiFecFin_aux, ref  AV37PLiFecReintegro_dummy, out  AV27DiaFecInicio_dummy, out  AV26DiaFecFin_dummy, out  AV28DiaFecReintegro_dummy, out  GXt_int1) ;
            AV29diasFaltantes_dummy = GXt_int1;
            AV12DiasTotales = (short)(AV12DiasTotales+AV33PLiDias);
         }
         // The comparison is strict. With a maximum of 30 and 20 days already counted, adding 10
         // gives 30 and sets no message, while adding 11 gives 31 and sets it.
         if ( AV12DiasTotales > AV25TLicMaxDiasPeriodo )
         {
            // The maximum is formatted 4 wide with no decimals, and both period dates use the
            // "99/99/99" picture of the context's local settings.
            AV11retMsg = "No puede tomar más de " + StringUtil.Str( (decimal)(AV25TLicMaxDiasPeriodo), 4, 0) + " días de licencia en el período " + context.localUtil.Format( AV21TLicFecDesdePeriodo, "99/99/99") + " - " + context.localUtil.Format( AV23TLicFecHastaPeriodo, "99/99/99") ;
         }
         cleanup();
      }

      /// <summary>
      /// Runs when executePrivate ends. It closes connections only when this instance created its
      /// own context, then calls ExitApp.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      /// <summary>
      /// Has no body, because the cursor is closed explicitly in executePrivate.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the buffers and creates pr_default on every call. The buffer order given to
      /// DataStoreProvider is the buf index order that getResults writes to: each value array is
      /// followed by its null flag, except PLiCorrel.
      /// </summary>
      public override void initialize( )
      {
         AV11retMsg = "" ;
         scmdbuf = "" ;
         A1303PLiFecFin = DateTime.MinValue ;
         A1302PLiFecInic = DateTime.MinValue ;
         A1300TLicId = "" ;
         P008I2_A81FunId = new int[1] ;
         P008I2_n81FunId = new bool[] {false} ;
         P008I2_A1300TLicId = new string[] {""} ;
         P008I2_n1300TLicId = new bool[] {false} ;
         P008I2_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         P008I2_n1302PLiFecInic = new bool[] {false} ;
         P008I2_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
         P008I2_n1303PLiFecFin = new bool[] {false} ;
         P008I2_A1299PLiCorrel = new long[1] ;
         P008I2_A1301PLiDias = new int[1] ;
         P008I2_n1301PLiDias = new bool[] {false} ;
         P008I2_A82FunAL = new short[1] ;
         P008I2_n82FunAL = new bool[] {false} ;
         AV36PLiFecInicio_aux = DateTime.MinValue ;
         AV35PLiFecFin_aux = DateTime.MinValue ;
         AV31PLiCantDiasModificado_dummy = 0;
         AV34PLiEstado_dummy = "";
         AV37PLiFecReintegro_dummy = DateTime.MinValue;
         AV27DiaFecInicio_dummy = "";
         AV26DiaFecFin_dummy = "";
         AV28DiaFecReintegro_dummy = "";
         pr_default = new DataStoreProvider(context, new calculatotaldiasperiodo__default(),
            new Object[][] {
                new Object[] {
               P008I2_A81FunId, P008I2_n81FunId, P008I2_A1300TLicId, P008I2_n1300TLicId, P008I2_A1302PLiFecInic, P008I2_n1302PLiFecInic, P008I2_A1303PLiFecFin, P008I2_n1303PLiFecFin, P008I2_A1299PLiCorrel, P008I2_A1301PLiDias,
               P008I2_n1301PLiDias, P008I2_A82FunAL, P008I2_n82FunAL
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV19FunAL ;
      private short AV25TLicMaxDiasPeriodo ;
      /// <summary>
      /// A short, so sums are truncated to 16 bits; see the casts in executePrivate.
      /// </summary>
      private short AV12DiasTotales ;
      private short A82FunAL ;
      private short AV31PLiCantDiasModificado_dummy ;
      private short GXt_int1 ;
      private int AV20FunId ;
      private int AV10Dias ;
      private int A81FunId ;
      private int A1301PLiDias ;
      private int AV30diasGenerados_dummy ;
      private int AV33PLiDias ;
      private int AV29diasFaltantes_dummy ;
      private long AV8PLiCorrel ;
      private long A1299PLiCorrel ;
      /// <summary>
      /// Never assigned here, so it keeps its default of 0 when passed to planlicencia1.
      /// </summary>
      private long AV32PLiCorrel_dummy ;
      private string scmdbuf ;
      private string A1300TLicId ;
      private string AV24TLicId ;
      private string AV34PLiEstado_dummy ;
      private string AV27DiaFecInicio_dummy ;
      private string AV26DiaFecFin_dummy ;
      private string AV28DiaFecReintegro_dummy ;
      private DateTime AV16PLiFecInicio ;
      private DateTime AV17PLiFecFin ;
      private DateTime AV21TLicFecDesdePeriodo ;
      private DateTime AV23TLicFecHastaPeriodo ;
      private DateTime A1303PLiFecFin ;
      private DateTime A1302PLiFecInic ;
      private DateTime AV36PLiFecInicio_aux ;
      private DateTime AV35PLiFecFin_aux ;
      private DateTime AV37PLiFecReintegro_dummy ;
      private bool n81FunId ;
      private bool n1300TLicId ;
      private bool n1302PLiFecInic ;
      private bool n1303PLiFecFin ;
      private bool n1301PLiDias ;
      private bool n82FunAL ;
      private string AV22TLicFecFin ;
      private string AV11retMsg ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P008I2_A81FunId ;
      private bool[] P008I2_n81FunId ;
      private string[] P008I2_A1300TLicId ;
      private bool[] P008I2_n1300TLicId ;
      private DateTime[] P008I2_A1302PLiFecInic ;
      private bool[] P008I2_n1302PLiFecInic ;
      private DateTime[] P008I2_A1303PLiFecFin ;
      private bool[] P008I2_n1303PLiFecFin ;
      private long[] P008I2_A1299PLiCorrel ;
      private int[] P008I2_A1301PLiDias ;
      private bool[] P008I2_n1301PLiDias ;
      private short[] P008I2_A82FunAL ;
      private bool[] P008I2_n82FunAL ;
      private string aP11_retMsg ;
   }

   /// <summary>
   /// Defines cursor 0 over PlanLice. Its WHERE clause is built per call, and its result columns
   /// are mapped onto the P008I2 buffers of calculatotaldiasperiodo.
   /// </summary>
   public class calculatotaldiasperiodo__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Makes sure the shared cursor definitions exist, then wraps definition 0 as a forward-only
      /// for-each cursor.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Returns a two-element array: the SQL text and a short array with one slot per declared
      /// parameter. Only AV8PLiCorrel affects the result; the other arguments are accepted but not
      /// read.
      /// </summary>
      protected Object[] conditional_P008I2(IGxContext context, long AV8PLiCorrel ,
                                            long A1299PLiCorrel ,
                                            DateTime A1303PLiFecFin ,
                                            DateTime AV21TLicFecDesdePeriodo ,
                                            DateTime A1302PLiFecInic ,
                                            DateTime AV23TLicFecHastaPeriodo ,
                                            int A81FunId ,
                                            int AV20FunId ,
                                            string AV24TLicId ,
                                            string A1300TLicId )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         String scmdbuf ;
         short[] GXv_int4 = new short[5] ;
         Object[] GXv_Object5 = new Object[2] ;
         scmdbuf = "SELECT [FunId], [TLicId], [PLiFecInic], [PLiFecFin], [PLiCorrel], [PLiDias], [FunAL] FROM [PlanLice] WITH (NOLOCK)";
         AddWhere(sWhereString, "([TLicId] = @AV24TLicId)");
         // Keeps rows that overlap the period at all, not only rows inside it. A row ending on the
         // period start day, or starting on its last day, is included.
         AddWhere(sWhereString, "([PLiFecFin] >= @AV21TLicFecDesdePeriodo and [PLiFecInic] <= @AV23TLicFecHastaPeriodo)");
         AddWhere(sWhereString, "([FunId] = @AV20FunId)");
         // A non-zero AV8PLiCorrel excludes the row with that PLiCorrel. The record being checked
         // is then not counted twice, since executePrivate adds it separately after the loop.
         if ( ! (0==AV8PLiCorrel) )
         {
            AddWhere(sWhereString, "([PLiCorrel] <> @AV8PLiCorrel)");
         }
         else
         {
            // With AV8PLiCorrel equal to 0 no exclusion is added. Slot 4, the position of
            // @AV8PLiCorrel in the parameter list, is set to 1.
            GXv_int4 [4] = 1 ;
         }
         scmdbuf = scmdbuf + sWhereString;
         // Rows come back sorted by TLicId. Since TLicId is fixed by the filter, the order within
         // one call is not otherwise set.
         scmdbuf = scmdbuf + " ORDER BY [TLicId]";
         GXv_Object5 [0] = scmdbuf;
         GXv_Object5 [1] = GXv_int4;
         return GXv_Object5 ;
      }

      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     // Casts dynConstraints by position, so it depends on the order of the object
                     // array given to dynParam in executePrivate.
                     return conditional_P008I2(context, ((long)dynConstraints[0]) , ((long)dynConstraints[1]) , (DateTime)dynConstraints[2] , (DateTime)dynConstraints[3] , (DateTime)dynConstraints[4] , (DateTime)dynConstraints[5] , (int)dynConstraints[6] , (int)dynConstraints[7] , (string)dynConstraints[8] , (string)dynConstraints[9] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by every instance of this helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP008I2;
            prmP008I2 = new Object[] {
            new ParDef("@AV24TLicId",GXType.NVarChar,8,0) ,
            new ParDef("@AV21TLicFecDesdePeriodo",GXType.Date,8,0) ,
            new ParDef("@AV23TLicFecHastaPeriodo",GXType.Date,8,0) ,
            new ParDef("@AV20FunId",GXType.Int32,9,0) ,
            new ParDef("@AV8PLiCorrel",GXType.Decimal,10,0)
            };
            // The statement text here is the literal "scmdbuf". The SQL actually used comes from
            // conditional_P008I2 through getDynamicStatement for cursor 0.
            def= new CursorDef[] {
                new CursorDef("P008I2", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008I2, 100,GxCacheFrequency.OFF,true,false )
             };
         }
      }

      /// <summary>
      /// Column numbers follow the SELECT order. TLicId is read with length 8, which matches the
      /// NVarChar(8) parameter. PLiCorrel is the only column read without a null flag.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 8);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDate(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((DateTime[]) buf[6])[0] = rslt.getGXDate(4);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((long[]) buf[8])[0] = rslt.getLong(5);
                  ((int[]) buf[9])[0] = rslt.getInt(6);
                  ((bool[]) buf[10])[0] = rslt.wasNull(6);
                  ((short[]) buf[11])[0] = rslt.getShort(7);
                  ((bool[]) buf[12])[0] = rslt.wasNull(7);
                  break;
         }
      }

      /// <summary>
      /// Leaves parameter binding to the base class, which uses the ParDef list of the cursor
      /// definition.
      /// </summary>
      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

}

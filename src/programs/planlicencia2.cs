/*
 * planlicencia2: the check of a whole leave before it is saved; msgError is "" when it passes, else says
 * the first rule it breaks:
 * 1. closed period: with fechaCierre set, the leave may not start on or before it;
 * 2. overlap: no other leave of the employee (FunId, any FunAL) may share a day with PLiFecInic..PLiFecFin;
 *    the leave itself (same PLiCorrel, when Gx_mode is not "INS") and suspended ("SU") or moved ("TR")
 *    leaves do not count;
 * 3. days: for a type with a quantity (annual leave "LA", TLicCantMa set, or PLiCantDia set) the days of
 *    the employee's other leaves of the type in year anio (PLiAnioGoz) plus PLiDias may not pass the days
 *    the employee has: PLiCantDia when set, else planlicdiasgenerados. Types without a quantity have no limit.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Each check either sets AV18msgError and returns through cleanup, or falls through to the next
   /// one. The days check is last, so its message needs no early exit. Cursors are numbered 0 for
   /// overlap, 1 for type and 2 for days used, matching their order in initialize and def.
   /// </summary>
   public class planlicencia2 : GXProcedure
   {
      /// <summary>
      /// Standalone entry: it has its own context, and IsMain makes cleanup close its connections.
      /// </summary>
      public planlicencia2( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Shares the caller's context; cleanup then leaves the connections open for the caller.
      /// </summary>
      public planlicencia2( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                           short aP1_FunAL ,
                           string aP2_TLicId ,
                           string aP3_Gx_mode ,
                           short aP4_anio ,
                           long aP5_PLiCorrel ,
                           short aP6_PLiCantDia ,
                           int aP7_PLiDias ,
                           DateTime aP8_PLiFecInic ,
                           DateTime aP9_PLiFecFin ,
                           DateTime aP10_fechaCierre ,
                           out string aP11_msgError )
      {
         this.AV8FunId = aP0_FunId;
         this.AV9FunAL = aP1_FunAL;
         this.AV10TLicId = aP2_TLicId;
         this.Gx_mode = aP3_Gx_mode;
         this.AV11anio = aP4_anio;
         this.AV12PLiCorrel = aP5_PLiCorrel;
         this.AV13PLiCantDia = aP6_PLiCantDia;
         this.AV14PLiDias = aP7_PLiDias;
         this.AV15PLiFecInic = aP8_PLiFecInic;
         this.AV16PLiFecFin = aP9_PLiFecFin;
         this.AV17fechaCierre = aP10_fechaCierre;
         this.AV18msgError = "" ;
         initialize();
         executePrivate();
         aP11_msgError=this.AV18msgError;
      }

      private void executePrivate( )
      {
         // Starts empty, so a leave that passes every check returns "".
         AV18msgError = "";
         // An unset fechaCierre (DateTime.MinValue) skips this check. The test is inclusive: a
         // leave starting on the closing date is refused, while one starting the day after passes.
         if ( ! (DateTime.MinValue==AV17fechaCierre) && ( DateTimeUtil.ResetTime( AV15PLiFecInic ) <= DateTimeUtil.ResetTime( AV17fechaCierre ) ) )
         {
            AV18msgError = "El período hasta el " + context.localUtil.Format( AV17fechaCierre, "99/99/99") + " está cerrado";
            // cleanup runs before each early return, so cursors and standalone connections are
            // closed on every exit.
            cleanup();
            if (true) return;
         }
         // On insert, the own correlative becomes 0, so the PLiCorrel <> filters in cursors 0 and
         // 2 drop only rows numbered 0. Otherwise they drop the leave being edited, so it neither
         // overlaps itself nor counts in the days used.
         AV19PLiCorrelPropia = ((StringUtil.StrCmp(Gx_mode, "INS")==0) ? 0 : AV12PLiCorrel);
         /* Using cursor P008F2 */
         pr_default.execute(0, new Object[] {AV8FunId, AV16PLiFecFin, AV15PLiFecInic, AV19PLiCorrelPropia});
         // With TOP 1 and the break, only the earliest overlapping leave by PLiFecInic is named in
         // the message.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1302PLiFecInic = P008F2_A1302PLiFecInic[0];
            A1303PLiFecFin = P008F2_A1303PLiFecFin[0];
            AV18msgError = "Se superpone con la licencia del " + context.localUtil.Format( A1302PLiFecInic, "99/99/99") + " al " + context.localUtil.Format( A1303PLiFecFin, "99/99/99");
            /* Exit For each command. */
            if (true) break;
         }
         pr_default.close(0);
         // A message left by the overlap loop stops here, before the type and days queries run.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18msgError)) )
         {
            cleanup();
            if (true) return;
         }
         /* Using cursor P008F3 */
         pr_default.execute(1, new Object[] {AV10TLicId});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A1310TLicTipo = P008F3_A1310TLicTipo[0];
            A1312TLicCantMa = P008F3_A1312TLicCantMa[0];
            // The days limit applies when the type is LA, the type has a quantity, or the caller
            // gave PLiCantDia. A non-LA type with both values 0 has no limit.
            if ( ( StringUtil.StrCmp(A1310TLicTipo, "LA") == 0 ) || ( A1312TLicCantMa != 0 ) || ( AV13PLiCantDia != 0 ) )
            {
               // A PLiCantDia from the caller replaces what planlicdiasgenerados would compute.
               if ( AV13PLiCantDia != 0 )
               {
                  AV20diasDisponibles = AV13PLiCantDia;
               }
               else
               {
                  // GXt_int1 receives the short out value. BaseRedondeo 1 asks for whole days, and
                  // the earned days use this FunAL's CargosFu row.
                  GXt_int1 = AV20diasDisponibles;
                  new planlicdiasgenerados(context ).execute(  AV8FunId,  AV9FunAL,  AV10TLicId,  AV11anio,  1,  AV17fechaCierre, out  GXt_int1) ;
                  AV20diasDisponibles = GXt_int1;
               }
               // Reset before the sum so that no earlier value leaks in.
               AV21diasUsados = 0;
               /* Using cursor P008F4 */
               pr_default.execute(2, new Object[] {AV8FunId, AV9FunAL, AV10TLicId, AV11anio, AV19PLiCorrelPropia});
               while ( (pr_default.getStatus(2) != 101) )
               {
                  A1301PLiDias = P008F4_A1301PLiDias[0];
                  // Sums in int. readNext moves to the next row until status 101 ends the loop.
                  AV21diasUsados = (int)(AV21diasUsados+A1301PLiDias);
                  pr_default.readNext(2);
               }
               pr_default.close(2);
               // The test is strict. Example: 20 available, 15 used by other leaves and 7
               // requested gives 22 > 20, so the message says 5 remain. Requesting exactly 5
               // passes.
               if ( AV21diasUsados + AV14PLiDias > AV20diasDisponibles )
               {
                  // The remaining count is available minus used, written by LTrimStr with 4 digits
                  // and no decimals.
                  AV18msgError = "Excede los días disponibles: le quedan " + StringUtil.LTrimStr( (decimal)(AV20diasDisponibles-AV21diasUsados), 4, 0) + " días de este tipo de licencia";
               }
            }
            /* Exit For each command. */
            if (true) break;
         }
         // Cursor 2 was already closed above, and cleanup's CloseOpenCursors handles anything
         // still open.
         pr_default.close(1);
         cleanup();
      }

      public override void cleanup( )
      {
         // Closes any cursor still open before the connections are closed, whichever exit led
         // here.
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         A1302PLiFecInic = DateTime.MinValue;
         A1303PLiFecFin = DateTime.MinValue;
         A1310TLicTipo = "";
         P008F2_A1299PLiCorrel = new long[1] ;
         P008F2_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         P008F2_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
         P008F3_A1310TLicTipo = new string[] {""} ;
         P008F3_A1312TLicCantMa = new short[1] ;
         P008F4_A1299PLiCorrel = new long[1] ;
         P008F4_A1301PLiDias = new int[1] ;
         // Buffers are grouped per cursor in SELECT column order, which getResults relies on when
         // it fills buf[0], buf[1] and buf[2].
         pr_default = new DataStoreProvider(context, new planlicencia2__default(),
            new Object[][] {
                new Object[] {
               P008F2_A1299PLiCorrel, P008F2_A1302PLiFecInic, P008F2_A1303PLiFecFin
               }
               , new Object[] {
               P008F3_A1310TLicTipo, P008F3_A1312TLicCantMa
               }
               , new Object[] {
               P008F4_A1299PLiCorrel, P008F4_A1301PLiDias
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV9FunAL ;
      private short AV11anio ;
      private short AV13PLiCantDia ;
      private short AV20diasDisponibles ;
      private short A1312TLicCantMa ;
      private short GXt_int1 ;
      private int AV8FunId ;
      private int AV14PLiDias ;
      private int AV21diasUsados ;
      private int A1301PLiDias ;
      private long AV12PLiCorrel ;
      private long AV19PLiCorrelPropia ;
      private string Gx_mode ;
      private string AV10TLicId ;
      private string AV18msgError ;
      private string A1310TLicTipo ;
      private DateTime AV15PLiFecInic ;
      private DateTime AV16PLiFecFin ;
      private DateTime AV17fechaCierre ;
      private DateTime A1302PLiFecInic ;
      private DateTime A1303PLiFecFin ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P008F2_A1299PLiCorrel ;
      private DateTime[] P008F2_A1302PLiFecInic ;
      private DateTime[] P008F2_A1303PLiFecFin ;
      private string[] P008F3_A1310TLicTipo ;
      private short[] P008F3_A1312TLicCantMa ;
      private long[] P008F4_A1299PLiCorrel ;
      private int[] P008F4_A1301PLiDias ;
   }

   public class planlicencia2__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         };
      }

      /// <summary>
      /// Created once by cursorDefinitions and reused by every instance of this helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP008F2;
            prmP008F2 = new Object[] {
            new ParDef("@AV8FunId",GXType.Int32,9,0) ,
            new ParDef("@AV16PLiFecFin",GXType.Date,8,0) ,
            new ParDef("@AV15PLiFecInic",GXType.Date,8,0) ,
            new ParDef("@AV19PLiCorrelPropia",GXType.Decimal,10,0)
            };
            Object[] prmP008F3;
            prmP008F3 = new Object[] {
            new ParDef("@AV10TLicId",GXType.NVarChar,20,0)
            };
            Object[] prmP008F4;
            prmP008F4 = new Object[] {
            new ParDef("@AV8FunId",GXType.Int32,9,0) ,
            new ParDef("@AV9FunAL",GXType.Int16,4,0) ,
            new ParDef("@AV10TLicId",GXType.NVarChar,20,0) ,
            new ParDef("@AV11anio",GXType.Int16,4,0) ,
            new ParDef("@AV19PLiCorrelPropia",GXType.Decimal,10,0)
            };
            // All three queries read with NOLOCK. The overlap query filters on FunId only, while
            // the days query also filters on FunAL, TLicId and PLiAnioGoz.
            def= new CursorDef[] {
                new CursorDef("P008F2", "SELECT TOP 1 [PLiCorrel], [PLiFecInic], [PLiFecFin] FROM [PlanLice] WITH (NOLOCK) WHERE ([FunId] = @AV8FunId) AND ([PLiFecInic] <= @AV16PLiFecFin and [PLiFecFin] >= @AV15PLiFecInic) AND ([PLiCorrel] <> @AV19PLiCorrelPropia) AND ([PLiEstado] <> 'SU' and [PLiEstado] <> 'TR') ORDER BY [FunId], [PLiFecInic] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008F2,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P008F3", "SELECT [TLicTipo], [TLicCantMa] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @AV10TLicId ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008F3,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P008F4", "SELECT [PLiCorrel], [PLiDias] FROM [PlanLice] WITH (NOLOCK) WHERE ([FunId] = @AV8FunId and [FunAL] = @AV9FunAL and [TLicId] = @AV10TLicId and [PLiAnioGoz] = @AV11anio) AND ([PLiCorrel] <> @AV19PLiCorrelPropia) AND ([PLiEstado] <> 'SU' and [PLiEstado] <> 'TR') ORDER BY [FunId], [FunAL], [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008F4,100, GxCacheFrequency.OFF ,false,false )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The correlative and both dates arrive in SELECT order; executePrivate uses the
               // dates in its message.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
                  return;
               // TLicTipo is read as a two-character string, so it compares directly with "LA".
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 2);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  return;
               // PLiDias is read as int, matching the int sum kept in AV21diasUsados.
               case 2 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  return;
         }
      }

      /// <summary>
      /// Passes through to the base class. The values come from the arrays given to execute, in
      /// ParDef order.
      /// </summary>
      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

}

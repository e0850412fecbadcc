/*
 * planlicdiasgenerados: the days of type TLicId the employee (FunId, FunAL) has earned for year anio.
 * - Annual leave (TipoLice.TLicTipo "LA"): earned by the time worked in the year before anio (the leave
 *   enjoyed in a year - PLiAnioGoz - is the one the work of the previous year earned; only time already
 *   worked earns leave). The time runs from 1 January of anio-1, or the hiring date CargosFu.FunFecIngr when
 *   later, to 31 December of anio-1, or the leaving date CargosFu.FunFecBaja when earlier. A whole year earns
 *   the type's quantity TLicCantMa; less earns TLicCantMa * (months*30 + days) / 360, the months and days
 *   reckoned by pmestrabajados, rounded half up to a multiple of BaseRedondeo (the callers pass 1: whole days)
 *   by predond. No time worked in that year (or no CargosFu row) earns 0.
 * - Any other type: its own quantity TLicCantMa (0 when it has none).
 * fechaCierre (up to where periods are closed, see planlicencia2) does not change what was earned.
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
   /// Reads the TipoLice row, and for annual leave one CargosFu row, then leaves the computed days
   /// in AV14dias. execute must run initialize before executePrivate, because pr_default and its
   /// buffers are created there.
   /// </summary>
   public class planlicdiasgenerados : GXProcedure
   {
      /// <summary>
      /// Standalone entry: it opens its own context, and IsMain makes cleanup close the
      /// connections.
      /// </summary>
      public planlicdiasgenerados( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Shares the caller's context, as planlicencia2 does when it asks for the days available;
      /// cleanup then keeps the connections open.
      /// </summary>
      public planlicdiasgenerados( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                           short aP1_FunAL ,
                           string aP2_TLicId ,
                           short aP3_anio ,
                           short aP4_BaseRedondeo ,
                           DateTime aP5_fechaCierre ,
                           out short aP6_dias )
      {
         this.AV8FunId = aP0_FunId;
         this.AV9FunAL = aP1_FunAL;
         this.AV10TLicId = aP2_TLicId;
         this.AV11anio = aP3_anio;
         this.AV12BaseRedondeo = aP4_BaseRedondeo;
         this.AV13fechaCierre = aP5_fechaCierre;
         this.AV14dias = 0 ;
         initialize();
         executePrivate();
         aP6_dias=this.AV14dias;
      }

      private void executePrivate( )
      {
         // Reset here so that an unknown TLicId, where the loop body never runs, returns 0.
         AV14dias = 0;
         /* Using cursor P008G2 */
         pr_default.execute(0, new Object[] {AV10TLicId});
         // Only the first TipoLice row is used, because the body ends in an unconditional break
         // and readNext is never called.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1310TLicTipo = P008G2_A1310TLicTipo[0];
            A1312TLicCantMa = P008G2_A1312TLicCantMa[0];
            // Only the exact code "LA" takes the prorated path; getResults reads TLicTipo as a
            // two-character string.
            if ( StringUtil.StrCmp(A1310TLicTipo, "LA") == 0 )
            {
               // For anio N, the window starts as 1 January to 31 December of N-1 and is then
               // narrowed by the employee's dates.
               AV15desde = context.localUtil.YMDToD( AV11anio-1, 1, 1);
               AV16hasta = context.localUtil.YMDToD( AV11anio-1, 12, 31);
               /* Using cursor P008G3 */
               pr_default.execute(1, new Object[] {AV8FunId, AV9FunAL});
               // Only the first CargosFu row for FunId and FunAL counts. With no row, the body
               // never runs and dias stays 0, even though the type has a quantity.
               while ( (pr_default.getStatus(1) != 101) )
               {
                  A145FunFecIngr = P008G3_A145FunFecIngr[0];
                  A151FunFecBaja = P008G3_A151FunFecBaja[0];
                  // ResetTime compares dates without their time part. A hiring date later than 1
                  // January moves the start forward.
                  if ( DateTimeUtil.ResetTime( A145FunFecIngr ) > DateTimeUtil.ResetTime( AV15desde ) )
                  {
                     AV15desde = A145FunFecIngr;
                  }
                  // A FunFecBaja equal to DateTime.MinValue counts as no leaving date and keeps 31
                  // December as the end.
                  if ( ! (DateTime.MinValue==A151FunFecBaja) && ( DateTimeUtil.ResetTime( A151FunFecBaja ) < DateTimeUtil.ResetTime( AV16hasta ) ) )
                  {
                     AV16hasta = A151FunFecBaja;
                  }
                  // If the employee was hired after hasta or left before desde, the window is
                  // empty: pmestrabajados is not called and dias stays 0.
                  if ( DateTimeUtil.ResetTime( AV15desde ) <= DateTimeUtil.ResetTime( AV16hasta ) )
                  {
                     // Gets the whole months and remaining days worked between desde and hasta as
                     // out values.
                     new pmestrabajados(context ).execute(  AV15desde,  AV16hasta, out  AV17meses, out  AV18diasTrab) ;
                     // Twelve or more months earns the full TLicCantMa, with no rounding step.
                     if ( AV17meses >= 12 )
                     {
                        AV14dias = A1312TLicCantMa;
                     }
                     else
                     {
                        // Each month counts as 30 days of a 360-day year. The product is formed in
                        // int, then cast, so the division keeps its fraction. Example: TLicCantMa
                        // 20 with 6 months and 10 days gives 20*190/360 = 10.555…
                        AV19importe = (decimal)(A1312TLicCantMa*(AV17meses*30+AV18diasTrab))/ (decimal)(360);
                        // The caller's BaseRedondeo becomes the decimal base that predond rounds
                        // to.
                        AV20base = (decimal)(AV12BaseRedondeo);
                        AV21redondeo = 5;
                        // predond takes the amount, the base and the mode value 5 by ref and
                        // writes the rounded amount to AV22importeRed.
                        new predond(context ).execute( ref  AV19importe, ref  AV20base, ref  AV21redondeo, ref  AV22importeRed) ;
                        // The cast to short truncates any fraction still left in the rounded
                        // amount.
                        AV14dias = (short)(AV22importeRed);
                     }
                  }
                  /* Exit For each command. */
                  if (true) break;
               }
               // Closed inside the LA branch, since cursor 1 is only opened there.
               pr_default.close(1);
            }
            else
            {
               // No CargosFu row is read for these types, so hiring and leaving dates do not
               // change their days.
               AV14dias = A1312TLicCantMa;
            }
            /* Exit For each command. */
            if (true) break;
         }
         pr_default.close(0);
         // The result is already in AV14dias; execute copies it to the out parameter after this
         // returns.
         cleanup();
      }

      public override void cleanup( )
      {
         // CloseOpenCursors runs first so that any cursor left open on an exit path is closed
         // before the connections are.
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         A1310TLicTipo = "";
         A145FunFecIngr = DateTime.MinValue;
         A151FunFecBaja = DateTime.MinValue;
         AV15desde = DateTime.MinValue;
         AV16hasta = DateTime.MinValue;
         P008G2_A1310TLicTipo = new string[] {""} ;
         P008G2_A1312TLicCantMa = new short[1] ;
         P008G3_A145FunFecIngr = new DateTime[] {DateTime.MinValue} ;
         P008G3_A151FunFecBaja = new DateTime[] {DateTime.MinValue} ;
         // Each inner array lists one cursor's buffers in its SELECT column order. getResults
         // writes column n into buf[n-1], so the two must stay in step.
         pr_default = new DataStoreProvider(context, new planlicdiasgenerados__default(),
            new Object[][] {
                new Object[] {
               P008G2_A1310TLicTipo, P008G2_A1312TLicCantMa
               }
               , new Object[] {
               P008G3_A145FunFecIngr, P008G3_A151FunFecBaja
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV9FunAL ;
      private short AV11anio ;
      private short AV12BaseRedondeo ;
      private short AV14dias ;
      private short AV17meses ;
      private short AV18diasTrab ;
      private short AV21redondeo ;
      private short A1312TLicCantMa ;
      private int AV8FunId ;
      private decimal AV19importe ;
      private decimal AV20base ;
      private decimal AV22importeRed ;
      private string AV10TLicId ;
      private string A1310TLicTipo ;
      private DateTime AV13fechaCierre ;
      private DateTime AV15desde ;
      private DateTime AV16hasta ;
      private DateTime A145FunFecIngr ;
      private DateTime A151FunFecBaja ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P008G2_A1310TLicTipo ;
      private short[] P008G2_A1312TLicCantMa ;
      private DateTime[] P008G3_A145FunFecIngr ;
      private DateTime[] P008G3_A151FunFecBaja ;
   }

   public class planlicdiasgenerados__default : DataStoreHelperBase, IDataStoreHelper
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
      /// Created once by cursorDefinitions and shared by all instances through this static field.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP008G2;
            prmP008G2 = new Object[] {
            new ParDef("@AV10TLicId",GXType.NVarChar,20,0)
            };
            Object[] prmP008G3;
            prmP008G3 = new Object[] {
            new ParDef("@AV8FunId",GXType.Int32,9,0) ,
            new ParDef("@AV9FunAL",GXType.Int16,4,0)
            };
            // Each cursor has its parameters listed in the same order as the values passed to
            // pr_default.execute. executePrivate reads only the first row of each.
            def= new CursorDef[] {
                new CursorDef("P008G2", "SELECT [TLicTipo], [TLicCantMa] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @AV10TLicId ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008G2,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P008G3", "SELECT [FunFecIngr], [FunFecBaja] FROM [CargosFu] WITH (NOLOCK) WHERE [FunId] = @AV8FunId and [FunAL] = @AV9FunAL ORDER BY [FunId], [FunAL] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008G3,1, GxCacheFrequency.OFF ,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // TLicTipo comes back as a two-character string and TLicCantMa as a short, so
               // quantities must fit a short.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 2);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  return;
               // executePrivate treats a FunFecBaja of DateTime.MinValue as no leaving date.
               case 1 :
                  ((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
                  ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
                  return;
         }
      }

      /// <summary>
      /// Delegates to the base class. The values arrive in the Object arrays given to execute, in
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

/*
 * Rounds an amount to a whole multiple of a base, using a mode chosen by the redondeo code. The
 * amount is divided by the base and the quotient is cut to its integer part. Depending on the code
 * and the fractional part, the integer may move one step away from zero before it is multiplied
 * back by the base. No database is used: initialize only clears the error code, and execute,
 * executeUdp and executeSubmit differ only in how the result reaches the caller.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   public class predond : GXProcedure
   {
      public predond( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Nested entry: reuses the caller's context, and cleanup then leaves its connections open.
      /// </summary>
      public predond( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref decimal aP0_importe ,
                           ref decimal aP1_base ,
                           ref short aP2_redondeo ,
                           ref decimal aP3_importeRed )
      {
         this.AV8importe = aP0_importe;
         this.AV10base = aP1_base;
         this.AV11redondeo = aP2_redondeo;
         this.AV9importeRed = aP3_importeRed;
         initialize();
         executePrivate();
         aP0_importe=this.AV8importe;
         aP1_base=this.AV10base;
         aP2_redondeo=this.AV11redondeo;
         aP3_importeRed=this.AV9importeRed;
      }

      public decimal executeUdp( ref decimal aP0_importe ,
                                 ref decimal aP1_base ,
                                 ref short aP2_redondeo )
      {
         // Passes this instance's aP3_importeRed field as the fourth argument and returns the
         // computed result.
         execute(ref aP0_importe, ref aP1_base, ref aP2_redondeo, ref aP3_importeRed);
         return AV9importeRed ;
      }

      public void executeSubmit( ref decimal aP0_importe ,
                                 ref decimal aP1_base ,
                                 ref short aP2_redondeo ,
                                 ref decimal aP3_importeRed )
      {
         predond objpredond;
         objpredond = new predond();
         objpredond.AV8importe = aP0_importe;
         objpredond.AV10base = aP1_base;
         objpredond.AV11redondeo = aP2_redondeo;
         objpredond.AV9importeRed = aP3_importeRed;
         objpredond.context.SetSubmitInitialConfig(context);
         objpredond.initialize();
         // Runs the calculation on a thread-pool thread in a separate instance and returns at
         // once.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpredond);
         aP0_importe=this.AV8importe;
         aP1_base=this.AV10base;
         aP2_redondeo=this.AV11redondeo;
         aP3_importeRed=this.AV9importeRed;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((predond)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Aqui hago la divion */
         if ( ! ( AV10base == Convert.ToDecimal( 0 )) )
         {
            // The quotient stays in decimal. The explicit cast to long on the next step truncates
            // toward zero and throws OverflowException if the quotient is outside the long range.
            AV14cociente = AV8importe/ (decimal)(AV10base);
            /* Hasta aqui debiera tener la parte entera*/
            AV12entero = NumberUtil.Int( (long)(AV14cociente));
            /* En decimal me tiene que quedar precision 0.0001 donde mas */
            AV13decimal = Math.Abs( AV14cociente - AV12entero);
            // Fractions below 0.0001 are treated as zero, so a tiny residue from the division does
            // not round up in mode 9.
            if ( AV13decimal < Convert.ToDecimal( (decimal)(1)/ (decimal)(10000) ) )
            {
               AV13decimal = 0;
            }
            // && binds tighter than ||. Mode 5 rounds half away from zero (fraction 0.5 or more),
            // mode 9 moves away from zero on any non-zero fraction, and any other code just
            // truncates. For example, 1234 with base 100 gives 1200 in mode 5 and 1300 in mode 9.
            if ( ( AV11redondeo == 5 ) && ( AV13decimal >= Convert.ToDecimal( (decimal)(5)/ (decimal)(10) ) ) || ( AV11redondeo == 9 ) && ( ! ( AV13decimal == Convert.ToDecimal( 0 )) ) )
            {
               // The direction follows the sign of the amount. For -1250 with base 100 in mode 5,
               // the quotient is -12.5, the integer is -12, and the result becomes -13 and then
               // -1300.
               if ( AV8importe >= Convert.ToDecimal( 0 ) )
               {
                  AV12entero = (long)(AV12entero+1);
               }
               else
               {
                  AV12entero = (long)(AV12entero-1);
               }
            }
            // The product is rounded to two decimals, so the result carries at most two decimal
            // places.
            AV9importeRed =  NumberUtil.Round( (decimal)(AV10base*AV12entero),2);
         }
         else
         {
            // With a zero base the amount is returned unchanged.
            AV9importeRed = AV8importe;
         }
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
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
      /// Only the error code needs clearing, since every working value comes from the arguments or
      /// is set in executePrivate.
      /// </summary>
      public override void initialize( )
      {
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV11redondeo ;
      private long AV12entero ;
      private decimal AV8importe ;
      private decimal AV10base ;
      private decimal AV9importeRed ;
      private decimal AV14cociente ;
      private decimal AV13decimal ;
      private decimal aP0_importe ;
      private decimal aP1_base ;
      private short aP2_redondeo ;
      private decimal aP3_importeRed ;
   }

}

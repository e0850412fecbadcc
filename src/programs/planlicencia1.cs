/*
 * planlicencia1: from the field of the leave the user just set (modo), works out the others.
 * - TLicFecFin says how the type counts days: "H" working days (Monday to Friday; Saturdays and Sundays
 *   do not count), anything else calendar days.
 * - "DIAS" / "FEC-INI": start and days set -> end = the day the last counted day falls on; return = the
 *   next counted day after the end.
 * - "FEC-FIN": end set -> return = the next counted day after it; with a start, days = the counted days
 *   from start to end (calculatotaldiasperiodo counts a leave's days inside a period this way).
 * - "FEC-REINT": return set -> end = the counted day before it; with a start, days as in "FEC-FIN".
 * - A date the inputs do not give is left as it was (empty stays empty); weekday names are the first three
 *   letters of the Spanish day name, "" for an empty date (as CheckExtendedTable3I128 does).
 * - diasFaltantes = PLiCantDia when set, else diasGenerados, less the days of the employee's other leaves
 *   (FunId, FunAL) of the type with PLiAnioGoz = anio, less this one; suspended ("SU") and moved ("TR")
 *   leaves use no days.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class planlicencia1 : GXProcedure
   {
      /// <summary>
      /// Standalone entry point. It creates its own context and data stores, so cleanup also closes
      /// its connections.
      /// </summary>
      public planlicencia1( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Used when called from another program. It shares the caller's context and leaves that
      /// context's connections open at cleanup.
      /// </summary>
      public planlicencia1( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Only the days, the three dates and the four outputs go back to the caller, and every other
      /// argument is only read. A date comes back unchanged unless the branch for the given mode
      /// sets it.
      /// </summary>
      public void execute( string aP0_modo ,
                           int aP1_FunId ,
                           short aP2_FunAL ,
                           long aP3_PLiCorrel ,
                           string aP4_TLicId ,
                           string aP5_TLicFecFin ,
                           short aP6_anio ,
                           short aP7_PLiCantDia ,
                           short aP8_diasGenerados ,
                           string aP9_PLiEstado ,
                           ref int aP10_PLiDias ,
                           ref DateTime aP11_PLiFecInic ,
                           ref DateTime aP12_PLiFecFin ,
                           ref DateTime aP13_PLiFecRein ,
                           out string aP14_DiaFecInicio ,
                           out string aP15_DiaFecFin ,
                           out string aP16_DiaFecReintegro ,
                           out short aP17_diasFaltantes )
      {
         this.AV8modo = aP0_modo;
         this.AV9FunId = aP1_FunId;
         this.AV10FunAL = aP2_FunAL;
         this.AV11PLiCorrel = aP3_PLiCorrel;
         this.AV12TLicId = aP4_TLicId;
         this.AV13TLicFecFin = aP5_TLicFecFin;
         this.AV14anio = aP6_anio;
         this.AV15PLiCantDia = aP7_PLiCantDia;
         this.AV16diasGenerados = aP8_diasGenerados;
         this.AV17PLiEstado = aP9_PLiEstado;
         this.AV18PLiDias = aP10_PLiDias;
         this.AV19PLiFecInic = aP11_PLiFecInic;
         this.AV20PLiFecFin = aP12_PLiFecFin;
         this.AV21PLiFecRein = aP13_PLiFecRein;
         this.AV22DiaFecInicio = "" ;
         this.AV23DiaFecFin = "" ;
         this.AV24DiaFecReintegro = "" ;
         this.AV25diasFaltantes = 0 ;
         initialize();
         executePrivate();
         aP10_PLiDias=this.AV18PLiDias;
         aP11_PLiFecInic=this.AV19PLiFecInic;
         aP12_PLiFecFin=this.AV20PLiFecFin;
         aP13_PLiFecRein=this.AV21PLiFecRein;
         aP14_DiaFecInicio=this.AV22DiaFecInicio;
         aP15_DiaFecFin=this.AV23DiaFecFin;
         aP16_DiaFecReintegro=this.AV24DiaFecReintegro;
         aP17_diasFaltantes=this.AV25diasFaltantes;
      }

      private void executePrivate( )
      {
         // Only exactly "H" selects working days. An empty string or any other value counts
         // calendar days.
         AV26habiles = (StringUtil.StrCmp(AV13TLicFecFin, "H")==0);
         if ( ( StringUtil.StrCmp(AV8modo, "DIAS") == 0 ) || ( StringUtil.StrCmp(AV8modo, "FEC-INI") == 0 ) )
         {
            // Both are needed, because with zero days S111 would stop at once and set the end to
            // the day before the start. When either is missing, nothing is recalculated.
            if ( ! (DateTime.MinValue==AV19PLiFecInic) && ( AV18PLiDias > 0 ) )
            {
               /* Execute user subroutine: 'FIN DESDE INICIO Y DIAS' */
               S111 ();
               /* Execute user subroutine: 'REINTEGRO DESDE FIN' */
               S121 ();
            }
         }
         else if ( StringUtil.StrCmp(AV8modo, "FEC-FIN") == 0 )
         {
            if ( ! (DateTime.MinValue==AV20PLiFecFin) )
            {
               /* Execute user subroutine: 'REINTEGRO DESDE FIN' */
               S121 ();
               if ( ! (DateTime.MinValue==AV19PLiFecInic) )
               {
                  /* Execute user subroutine: 'DIAS ENTRE INICIO Y FIN' */
                  S131 ();
               }
            }
         }
         else if ( StringUtil.StrCmp(AV8modo, "FEC-REINT") == 0 )
         {
            if ( ! (DateTime.MinValue==AV21PLiFecRein) )
            {
               // Steps back one day from the return date, then, for working days, keeps stepping
               // back over Saturday (7) and Sunday (1). A return on a Monday gives an end on
               // Friday for "H" and on Sunday otherwise.
               AV27fecha = DateTimeUtil.DAdd( AV21PLiFecRein, -1);
               while ( AV26habiles && ( ( DateTimeUtil.Dow( AV27fecha) == 1 ) || ( DateTimeUtil.Dow( AV27fecha) == 7 ) ) )
               {
                  AV27fecha = DateTimeUtil.DAdd( AV27fecha, -1);
               }
               AV20PLiFecFin = AV27fecha;
               if ( ! (DateTime.MinValue==AV19PLiFecInic) )
               {
                  /* Execute user subroutine: 'DIAS ENTRE INICIO Y FIN' */
                  S131 ();
               }
            }
         }
         // Computed after the branches so that the names match the recalculated dates.
         AV22DiaFecInicio = (DateTime.MinValue==AV19PLiFecInic ? "" : StringUtil.Substring( DateTimeUtil.CDow( AV19PLiFecInic, "spa"), 1, 3));
         AV23DiaFecFin = (DateTime.MinValue==AV20PLiFecFin ? "" : StringUtil.Substring( DateTimeUtil.CDow( AV20PLiFecFin, "spa"), 1, 3));
         AV24DiaFecReintegro = (DateTime.MinValue==AV21PLiFecRein ? "" : StringUtil.Substring( DateTimeUtil.CDow( AV21PLiFecRein, "spa"), 1, 3));
         // Sums the other leaves only. The cursor leaves out this PLiCorrel and the SU/TR rows, so
         // this leave is never counted twice.
         AV28diasUsados = 0;
         /* Using cursor P008E2 */
         pr_default.execute(0, new Object[] {AV9FunId, AV10FunAL, AV12TLicId, AV14anio, AV11PLiCorrel});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1301PLiDias = P008E2_A1301PLiDias[0];
            AV28diasUsados = (int)(AV28diasUsados+A1301PLiDias);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // Same exclusion as the cursor, applied to this leave's days as just recalculated.
         if ( ( StringUtil.StrCmp(AV17PLiEstado, "SU") != 0 ) && ( StringUtil.StrCmp(AV17PLiEstado, "TR") != 0 ) )
         {
            AV28diasUsados = (int)(AV28diasUsados+AV18PLiDias);
         }
         // Example: PLiCantDia 0, diasGenerados 20, other leaves 8 and this one 5 give 7. The
         // result goes below zero when more days are used than allowed, and it is narrowed to
         // short.
         AV25diasFaltantes = (short)(((AV15PLiCantDia>0) ? AV15PLiCantDia : AV16diasGenerados)-AV28diasUsados);
         cleanup();
      }

      /// <summary>
      /// Starts on the day before the start so that the first step tests the start date itself; a
      /// Saturday start under "H" is not counted. With a Friday start and 3 days, "H" ends on
      /// Tuesday and calendar days end on Sunday. Needs AV18PLiDias &gt; 0.
      /// </summary>
      protected void S111( )
      {
         /* 'FIN DESDE INICIO Y DIAS' Routine */
         AV27fecha = DateTimeUtil.DAdd( AV19PLiFecInic, -1);
         AV29contados = 0;
         while ( AV29contados < AV18PLiDias )
         {
            AV27fecha = DateTimeUtil.DAdd( AV27fecha, 1);
            if ( ! AV26habiles || ( ( DateTimeUtil.Dow( AV27fecha) != 1 ) && ( DateTimeUtil.Dow( AV27fecha) != 7 ) ) )
            {
               AV29contados = (int)(AV29contados+1);
            }
         }
         AV20PLiFecFin = AV27fecha;
      }

      /// <summary>
      /// The return is the day after the end, moved forward past the weekend for "H", so an end on
      /// Friday gives a return on Monday.
      /// </summary>
      protected void S121( )
      {
         /* 'REINTEGRO DESDE FIN' Routine */
         AV27fecha = DateTimeUtil.DAdd( AV20PLiFecFin, 1);
         while ( AV26habiles && ( ( DateTimeUtil.Dow( AV27fecha) == 1 ) || ( DateTimeUtil.Dow( AV27fecha) == 7 ) ) )
         {
            AV27fecha = DateTimeUtil.DAdd( AV27fecha, 1);
         }
         AV21PLiFecRein = AV27fecha;
      }

      /// <summary>
      /// Counts both ends inclusive. Friday to Tuesday gives 3 under "H" and 5 otherwise, and an
      /// end before the start gives 0.
      /// </summary>
      protected void S131( )
      {
         /* 'DIAS ENTRE INICIO Y FIN' Routine */
         AV18PLiDias = 0;
         AV27fecha = AV19PLiFecInic;
         // Time parts are dropped so that a time of day on either date cannot exclude the last
         // day.
         while ( DateTimeUtil.ResetTime( AV27fecha ) <= DateTimeUtil.ResetTime( AV20PLiFecFin ) )
         {
            if ( ! AV26habiles || ( ( DateTimeUtil.Dow( AV27fecha) != 1 ) && ( DateTimeUtil.Dow( AV27fecha) != 7 ) ) )
            {
               AV18PLiDias = (int)(AV18PLiDias+1);
            }
            AV27fecha = DateTimeUtil.DAdd( AV27fecha, 1);
         }
      }

      /// <summary>
      /// Closes connections only when this instance opened its own context.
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

      public override void initialize( )
      {
         AV27fecha = DateTime.MinValue;
         P008E2_A1299PLiCorrel = new long[1] ;
         P008E2_A1301PLiDias = new int[1] ;
         pr_default = new DataStoreProvider(context, new planlicencia1__default(),
            new Object[][] {
                new Object[] {
               P008E2_A1299PLiCorrel, P008E2_A1301PLiDias
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV10FunAL ;
      private short AV14anio ;
      private short AV15PLiCantDia ;
      private short AV16diasGenerados ;
      private short AV25diasFaltantes ;
      private int AV9FunId ;
      private int AV18PLiDias ;
      private int AV28diasUsados ;
      private int AV29contados ;
      private int A1301PLiDias ;
      private long AV11PLiCorrel ;
      private string AV8modo ;
      private string AV12TLicId ;
      private string AV13TLicFecFin ;
      private string AV17PLiEstado ;
      private string AV22DiaFecInicio ;
      private string AV23DiaFecFin ;
      private string AV24DiaFecReintegro ;
      private DateTime AV19PLiFecInic ;
      private DateTime AV20PLiFecFin ;
      private DateTime AV21PLiFecRein ;
      private DateTime AV27fecha ;
      private bool AV26habiles ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P008E2_A1299PLiCorrel ;
      private int[] P008E2_A1301PLiDias ;
   }

   public class planlicencia1__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so it is built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP008E2;
            prmP008E2 = new Object[] {
            new ParDef("@AV9FunId",GXType.Int32,9,0) ,
            new ParDef("@AV10FunAL",GXType.Int16,4,0) ,
            new ParDef("@AV12TLicId",GXType.NVarChar,20,0) ,
            new ParDef("@AV14anio",GXType.Int16,4,0) ,
            new ParDef("@AV11PLiCorrel",GXType.Decimal,10,0)
            };
            // NOLOCK can read rows that are not yet committed. The SU/TR filter here must stay in
            // step with the state test in executePrivate.
            def= new CursorDef[] {
                new CursorDef("P008E2", "SELECT [PLiCorrel], [PLiDias] FROM [PlanLice] WITH (NOLOCK) WHERE ([FunId] = @AV9FunId and [FunAL] = @AV10FunAL and [TLicId] = @AV12TLicId and [PLiAnioGoz] = @AV14anio) AND ([PLiCorrel] <> @AV11PLiCorrel) AND ([PLiEstado] <> 'SU' and [PLiEstado] <> 'TR') ORDER BY [FunId], [FunAL], [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008E2,100, GxCacheFrequency.OFF ,false,false )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The buffer order follows the SELECT: PLiCorrel first, then PLiDias.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  return;
         }
      }

      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

}

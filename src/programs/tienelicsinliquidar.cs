/*
 * Answers whether the employee identified by FunId and FunAL has any PlanLice row with PLiEstado
 * 'CO' whose PLiFecInic is before a given date. executePrivate runs the one SELECT TOP 1 of
 * tienelicsinliquidar__default and sets the answer from whether a row came back; nothing is
 * written or committed. executeUdp offers the same check as a call that returns the bool.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /* Whether the employee (FunId, FunAL) has a confirmed leave (PLiEstado CO, not yet liquidated LI) starting before the date. */
   public class tienelicsinliquidar : GXProcedure
   {
      public tienelicsinliquidar( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public tienelicsinliquidar( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                           short aP1_FunAL ,
                           DateTime aP2_Fecha ,
                           out bool aP3_Tiene )
      {
         this.A81FunId = aP0_FunId;
         this.A82FunAL = aP1_FunAL;
         this.AV9Fecha = aP2_Fecha;
         // Starts false, so when no row is found the answer stays false.
         this.AV10Tiene = false ;
         initialize();
         executePrivate();
         aP3_Tiene=this.AV10Tiene;
      }

      public bool executeUdp( int aP0_FunId ,
                               short aP1_FunAL ,
                               DateTime aP2_Fecha )
      {
         // The out target is the field aP3_Tiene; the value returned is AV10Tiene, which execute
         // has just set.
         execute(aP0_FunId, aP1_FunAL, aP2_Fecha, out aP3_Tiene);
         return AV10Tiene ;
      }

      void executePrivate( )
      {
         /* Using cursor P00B72 */
         pr_default.execute(0, new Object[] {A81FunId, A82FunAL, AV9Fecha});
         // Only existence counts: the PLiCorrel fetched into P00B72_A1299PLiCorrel[0] is never
         // read. The comparison is strict, so a 'CO' leave starting on Fecha itself gives false,
         // while one starting the day before gives true.
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV10Tiene = true;
         }
         pr_default.close(0);
         this.cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {
         // The one-column buffer that getResults case 0 fills with the fetched PLiCorrel.
         P00B72_A1299PLiCorrel = new int[1] ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.tienelicsinliquidar__default(),
            new Object[][] {
                new Object[] {
               P00B72_A1299PLiCorrel
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private DateTime AV9Fecha ;
      private int A81FunId ;
      private short A82FunAL ;
      private bool AV10Tiene ;
      private bool aP3_Tiene ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00B72_A1299PLiCorrel ;
   }

   public class tienelicsinliquidar__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00B72;
            // The names match the @ placeholders of the SELECT in order; the date is bound as
            // GXType.Date.
            prmP00B72 = new Object[] {
            new ParDef("@A81FunId",GXType.Int32,9,0) ,
            new ParDef("@A82FunAL",GXType.Int16,4,0) ,
            new ParDef("@AV9Fecha",GXType.Date,8,0)
            };
            // A row whose PLiEstado holds any other value, or null, never matches the 'CO' test
            // and so never makes the answer true.
            def= new CursorDef[] {
                new CursorDef("P00B72", "SELECT TOP 1 [PLiCorrel] FROM [PlanLice] WITH (NOLOCK) WHERE [FunId] = @A81FunId and [FunAL] = @A82FunAL and [PLiEstado] = 'CO' and [PLiFecInic] < @AV9Fecha ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B72,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            case 0 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               return;
         }
      }
   }

}

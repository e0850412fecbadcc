/*
 * Looks up one leave-days figure. execute stores the employee, leave type and year straight into
 * the fields the cursor uses as parameters. executePrivate runs a single TOP 1 query and, if a row
 * comes back, copies its PLiCantDia into the out value, which otherwise stays 0.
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
   /* The days set by hand (PLiCantDia) on the employee's latest leave of the type for the year it is taken in (PLiAnioGoz); 0 when none. */
   public class getdiasmodificado : GXProcedure
   {
      /// <summary>
      /// Standalone entry with its own context; being main, it closes connections at cleanup.
      /// </summary>
      public getdiasmodificado( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public getdiasmodificado( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                           string aP1_TLicId ,
                           short aP2_anio ,
                           out short aP3_PLiCantDia )
      {
         this.A81FunId = aP0_FunId;
         this.A1300TLicId = aP1_TLicId;
         this.A1348PLiAnioGoz = aP2_anio;
         // This default of 0 is what the caller gets when no leave matches.
         this.AV8PLiCantDia = 0 ;
         initialize();
         executePrivate();
         aP3_PLiCantDia=this.AV8PLiCantDia;
      }

      void executePrivate( )
      {
         /* Using cursor P00B52 */
         pr_default.execute(0, new Object[] {A81FunId, A1300TLicId, A1348PLiAnioGoz});
         // A single read is enough: status 101 means no row, and then the default 0 stays.
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV8PLiCantDia = P00B52_A1349PLiCantDia[0];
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
         P00B52_A1349PLiCantDia = new short[1] ;
         // The one-element buffer receives the PLiCantDia of the fetched row.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.getdiasmodificado__default(),
            new Object[][] {
                new Object[] {
               P00B52_A1349PLiCantDia
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int A81FunId ;
      private short A1348PLiAnioGoz ;
      private string A1300TLicId ;
      private short AV8PLiCantDia ;
      private short aP3_PLiCantDia ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P00B52_A1349PLiCantDia ;
   }

   public class getdiasmodificado__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00B52;
            prmP00B52 = new Object[] {
            new ParDef("@A81FunId",GXType.Int32,9,0) ,
            new ParDef("@A1300TLicId",GXType.NVarChar,20,0) ,
            new ParDef("@A1348PLiAnioGoz",GXType.Int16,4,0)
            };
            // Only rows with a positive PLiCantDia are kept, ordered by PLiCorrel descending, so
            // TOP 1 takes the highest correlative among them. Example: if correlatives 5 and 7
            // match with 10 and 0 days, row 7 fails the > 0 test and the result is 10.
            def= new CursorDef[] {
                new CursorDef("P00B52", "SELECT TOP 1 [PLiCantDia] FROM [PlanLice] WITH (NOLOCK) WHERE [FunId] = @A81FunId and [TLicId] = @A1300TLicId and [PLiAnioGoz] = @A1348PLiAnioGoz and [PLiCantDia] > 0 ORDER BY [PLiCorrel] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B52,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // PLiCantDia is read as a short, the same type as the out parameter.
            case 0 :
               ((short[]) buf[0])[0] = rslt.getShort(1);
               return;
         }
      }
   }

}

/*
 * Answers yes or no by running a single-row query on CargosFu for the employee and checking only
 * whether a row came back. The FunAL value it reads plays no part in the answer. execute fills the
 * field, initialize binds the cursor buffer, executePrivate runs the query, and the flag goes back
 * through the out parameter.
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
   /* Whether the employee holds a position (CargosFu) with no leaving date. */
   public class haycargoactivo : GXProcedure
   {
      public haycargoactivo( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public haycargoactivo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// FunId is passed by ref, but the code only reads it, so the caller gets back the same
      /// value.
      /// </summary>
      public void execute( ref int aP0_FunId ,
                           out bool aP1_Hay )
      {
         this.A81FunId = aP0_FunId;
         // Stays false unless a row is found, so an unknown employee, or one whose positions all
         // have a leaving date, yields false.
         this.AV8Hay = false ;
         initialize();
         executePrivate();
         aP0_FunId=this.A81FunId;
         aP1_Hay=this.AV8Hay;
      }

      public bool executeUdp( ref int aP0_FunId )
      {
         execute(ref aP0_FunId, out aP1_Hay);
         return AV8Hay ;
      }

      void executePrivate( )
      {
         /* Using cursor P00B62 */
         pr_default.execute(0, new Object[] {A81FunId});
         // A status other than 101 means the TOP 1 query found at least one open position.
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV8Hay = true;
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
         P00B62_A82FunAL = new short[1] ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.haycargoactivo__default(),
            new Object[][] {
                new Object[] {
               P00B62_A82FunAL
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int A81FunId ;
      private bool AV8Hay ;
      private bool aP1_Hay ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P00B62_A82FunAL ;
   }

   public class haycargoactivo__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00B62;
            prmP00B62 = new Object[] {
            new ParDef("@A81FunId",GXType.Int32,9,0)
            };
            // An unset leaving date is stored as the fixed datetime in the literal, so the
            // equality test selects positions not yet ended. TOP 1 stops at the first such row.
            def= new CursorDef[] {
                new CursorDef("P00B62", "SELECT TOP 1 [FunAL] FROM [CargosFu] WITH (NOLOCK) WHERE [FunId] = @A81FunId and [FunFecBaja] = convert( DATETIME, '17530101', 112 ) ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B62,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Column 1, FunAL, is read as a short into the buffer that initialize bound.
            case 0 :
               ((short[]) buf[0])[0] = rslt.getShort(1);
               return;
         }
      }
   }

}

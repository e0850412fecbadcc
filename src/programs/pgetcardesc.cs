/*
 * Reads FunCarDesc for one FunCarId from FunCar with a TOP 1 query that takes no locks, and hands
 * it back through the second ref parameter. The id goes back unchanged. Whatever description the
 * caller passed in is discarded, because execute overwrites it before the query runs.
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
   /* The description of a position (FunCar.FunCarDesc); empty when there is no such position. */
   public class pgetcardesc : GXProcedure
   {
      public pgetcardesc( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pgetcardesc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref short aP0_FunCarId ,
                           ref string aP1_FunCarDesc )
      {
         this.A125FunCarId = aP0_FunCarId;
         // The incoming description is replaced here, so a position that does not exist returns
         // empty text instead of the caller's value.
         this.AV8FunCarDesc = "" ;
         initialize();
         executePrivate();
         aP0_FunCarId=this.A125FunCarId;
         aP1_FunCarDesc=this.AV8FunCarDesc;
      }

      void executePrivate( )
      {
         /* Using cursor P00B82 */
         pr_default.execute(0, new Object[] {A125FunCarId});
         // Status 101 means no row; only otherwise is the buffered description copied out.
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV8FunCarDesc = P00B82_A126FunCarDesc[0];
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
         // One-element buffer bound to the cursor; the provider writes each fetched column value
         // into element 0.
         P00B82_A126FunCarDesc = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pgetcardesc__default(),
            new Object[][] {
                new Object[] {
               P00B82_A126FunCarDesc
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short A125FunCarId ;
      private string AV8FunCarDesc ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00B82_A126FunCarDesc ;
   }

   public class pgetcardesc__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static and built on first use, so the definition is created once and reused by every
      /// instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00B82;
            // The parameter is named @FunCarId to match the SQL text; the value bound to it is the
            // A125FunCarId field passed in execute's object array.
            prmP00B82 = new Object[] {
            new ParDef("@FunCarId",GXType.Int16,4,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00B82", "SELECT TOP 1 [FunCarDesc] FROM [FunCar] WITH (NOLOCK) WHERE [FunCarId] = @FunCarId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B82,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Column 1 goes into the description buffer as varchar.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               return;
         }
      }
   }

}

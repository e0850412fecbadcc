/*
               File: checkpermitenotificaciones
        Description: Indica si el supervisor recibe las notificaciones del grupo
       Program type: Procedure
          Main DBMS: SQL Server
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
   /// <summary>
   /// Answers whether supervisor SupId gets notifications for the group given by FunAId and the
   /// AtrCCod value SupA. It does this by reading the FunASNotif flag of the matching FunAtrSu row.
   /// </summary>
   public class checkpermitenotificaciones : GXProcedure
   {
      public checkpermitenotificaciones( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public checkpermitenotificaciones( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The result starts as false, so when no row matches the caller is told notifications are
      /// off.
      /// </summary>
      public void execute( int aP0_SupId ,
                           short aP1_FunAId ,
                           string aP2_SupA ,
                           out bool aP3_PermiteNotif )
      {
         // These three values are passed to the query in the order FunAId, SupA, SupId.
         this.AV8SupId = aP0_SupId;
         this.AV9FunAId = aP1_FunAId;
         this.AV10SupA = aP2_SupA;
         this.AV11PermiteNotif = false ;
         initialize();
         executePrivate();
         aP3_PermiteNotif=this.AV11PermiteNotif;
      }

      void executePrivate( )
      {
         /* Using cursor P00AJ2 */
         pr_default.execute(0, new Object[] {AV9FunAId, AV10SupA, AV8SupId});
         // The loop is left after the first row. The query already asks for TOP 1, so at most one
         // flag is read.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1640FunASNotif = P00AJ2_A1640FunASNotif[0];
            AV11PermiteNotif = A1640FunASNotif;
            /* Exit For each command. */
            if (true) break;
         }
         pr_default.close(0);
         this.cleanup();
      }

      public override void cleanup( )
      {
         // Cursors are closed at cleanup, and connections only when this procedure is the main
         // program.
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {
         // The one-element buffer receives the flag of the fetched row; getResults writes into it
         // for cursor 0.
         P00AJ2_A1640FunASNotif = new bool[] {false} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.checkpermitenotificaciones__default(),
            new Object[][] {
                new Object[] {
               P00AJ2_A1640FunASNotif
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV9FunAId ;
      private int AV8SupId ;
      private string AV10SupA ;
      private bool AV11PermiteNotif ;
      private bool A1640FunASNotif ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private bool[] P00AJ2_A1640FunASNotif ;
   }

   public class checkpermitenotificaciones__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00AJ2;
            prmP00AJ2 = new Object[] {
            new ParDef("@AV9FunAId",GXType.Int16,4,0) ,
            new ParDef("@AV10SupA",GXType.NVarChar,200,0) ,
            new ParDef("@AV8SupId",GXType.Int32,9,0)
            };
            // The WHERE fixes all three columns the query also orders by. NOLOCK reads without
            // shared locks and can see uncommitted data.
            def= new CursorDef[] {
                new CursorDef("P00AJ2", "SELECT TOP 1 [FunASNotif] FROM [FunAtrSu] WITH (NOLOCK) WHERE [FunAId] = @AV9FunAId and [AtrCCod] = @AV10SupA and [FunASupId] = @AV8SupId ORDER BY [FunAId], [AtrCCod], [FunASupId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AJ2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // The flag is read as a bool, and a false flag gives the caller the same answer as no
            // row at all.
            case 0 :
               ((bool[]) buf[0])[0] = rslt.getBool(1);
               return;
         }
      }

   }

}

/*
               File: getsupfunid
        Description: Funcionarios que supervisan un grupo (valor del atributo FunAId)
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
   /// Lists the supervisor ids (FunASupId) stored in FunAtrSu for one attribute id and one group
   /// value, in ascending order, as a collection of longs.
   /// </summary>
   public class getsupfunid : GXProcedure
   {
      public getsupfunid( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Context-sharing constructor: the data store comes from the caller's context, and
      /// connections stay open after cleanup.
      /// </summary>
      public getsupfunid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_SupA ,
                           short aP1_FunAId ,
                           out GxSimpleCollection<long> aP2_Supervisores )
      {
         this.AV8SupA = aP0_SupA;
         this.AV9FunAId = aP1_FunAId;
         // A new collection is made on each call, so an unmatched attribute or group value gives
         // an empty list, not null.
         this.AV10Supervisores = new GxSimpleCollection<long>() ;
         initialize();
         executePrivate();
         aP2_Supervisores=this.AV10Supervisores;
      }

      void executePrivate( )
      {
         /* Using cursor P00AK2 */
         pr_default.execute(0, new Object[] {AV9FunAId, AV8SupA});
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Each row's int id is widened to long when added. readNext then advances, and the
            // loop ends when the status reports no further row (101).
            A1639FunASupId = P00AK2_A1639FunASupId[0];
            AV10Supervisores.Add(A1639FunASupId);
            pr_default.readNext(0);
         }
         pr_default.close(0);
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

      public override void initialize( )
      {
         P00AK2_A1639FunASupId = new int[1] ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.getsupfunid__default(),
            new Object[][] {
                new Object[] {
               P00AK2_A1639FunASupId
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV9FunAId ;
      private int A1639FunASupId ;
      private string AV8SupA ;
      private GxSimpleCollection<long> AV10Supervisores ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00AK2_A1639FunASupId ;
   }

   public class getsupfunid__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static and built on the first getCursors call, so every instance shares one definition.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00AK2;
            // The group value is sent as NVarChar of length 200 and compared with AtrCCod exactly
            // as the caller passed it, with no trimming here.
            prmP00AK2 = new Object[] {
            new ParDef("@AV9FunAId",GXType.Int16,4,0) ,
            new ParDef("@AV8SupA",GXType.NVarChar,200,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00AK2", "SELECT [FunASupId] FROM [FunAtrSu] WITH (NOLOCK) WHERE [FunAId] = @AV9FunAId and [AtrCCod] = @AV8SupA ORDER BY [FunAId], [AtrCCod], [FunASupId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AK2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Reads column 1 as an int into the one-element buffer bound in initialize; the loop
            // picks it up as element 0.
            case 0 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               return;
         }
      }

   }

}

/*
 * Reports whether at least one FunAtrib row has a FunATabla equal to the given value. The query is
 * sorted by FunAId, and only its first row is looked at, as a for-first loop. The flag AV9Banco is
 * the only result; the columns read from that row are not passed back.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
namespace GeneXus.Programs {
   public class pexistatadicional : GXProcedure
   {
      /// <summary>
      /// Owns its own context, and cleanup closes its connections.
      /// </summary>
      public pexistatadicional( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Shares the caller's context and leaves its connections open.
      /// </summary>
      public pexistatadicional( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The ref argument is written back unchanged, because executePrivate never modifies
      /// AV8FunATabla. aP1_Banco is false when no row matches.
      /// </summary>
      public void execute( ref string aP0_FunATabla ,
                           out bool aP1_Banco )
      {
         this.AV8FunATabla = aP0_FunATabla;
         this.AV9Banco = false ;
         initialize();
         executePrivate();
         aP0_FunATabla=this.AV8FunATabla;
         aP1_Banco=this.AV9Banco;
      }

      /// <summary>
      /// Same lookup, with the flag returned instead of passed through an out parameter.
      /// </summary>
      public bool executeUdp( ref string aP0_FunATabla )
      {
         this.AV8FunATabla = aP0_FunATabla;
         this.AV9Banco = false ;
         initialize();
         executePrivate();
         aP0_FunATabla=this.AV8FunATabla;
         return AV9Banco ;
      }

      /// <summary>
      /// Runs a separate instance through Submit, with exceptions logged under "Design" by
      /// executePrivateCatch.
      /// </summary>
      public void executeSubmit( ref string aP0_FunATabla ,
                                 out bool aP1_Banco )
      {
         pexistatadicional objpexistatadicional;
         objpexistatadicional = new pexistatadicional();
         objpexistatadicional.AV8FunATabla = aP0_FunATabla;
         objpexistatadicional.AV9Banco = false ;
         objpexistatadicional.context.SetSubmitInitialConfig(context);
         objpexistatadicional.initialize();
         Submit( executePrivateCatch,objpexistatadicional);
         aP0_FunATabla=this.AV8FunATabla;
         aP1_Banco=this.AV9Banco;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pexistatadicional)(stateInfo)).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      /// <summary>
      /// Breaks after the first row, so at most one row is read no matter how many match.
      /// </summary>
      private void executePrivate( )
      {
         /* Using cursor P007X2 */
         pr_default.execute(0, new Object[] {AV8FunATabla});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A879FunATabla = P007X2_A879FunATabla[0] ;
            A874FunAId = P007X2_A874FunAId[0] ;
            A10FunADescri = P007X2_A10FunADescri[0] ;
            // Reaching this line proves that a match exists. With no match the loop body never
            // runs, and the flag keeps the false set by initialize.
            AV9Banco = true ;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected override void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Also resets AV9Banco to false, so the result depends only on this run's query.
      /// </summary>
      public override void initialize( )
      {
         A879FunATabla = "" ;
         scmdbuf = "" ;
         P007X2_A879FunATabla = new string[] {""} ;
         P007X2_A874FunAId = new short[1] ;
         P007X2_A10FunADescri = new string[] {""} ;
         AV9Banco = false ;
         A10FunADescri = "" ;
         pr_default = new DataStoreProvider(context, new pexistatadicional__default(),
            new Object[][] {
                new Object[] {
               P007X2_A879FunATabla, P007X2_A874FunAId, P007X2_A10FunADescri
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string scmdbuf ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private string A879FunATabla ;
      private string AV8FunATabla ;
      private string A10FunADescri ;
      private short A874FunAId ;
      private bool AV9Banco ;
      private IDataStoreProvider pr_default ;
      private string[] P007X2_A879FunATabla ;
      private short[] P007X2_A874FunAId ;
      private string[] P007X2_A10FunADescri ;
   }

   public class pexistatadicional__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP007X2;
            prmP007X2 = new Object[] {
            new ParDef("@AV8FunATabla",GXType.NVarChar,1,0)
            };
            // The parameter is declared NVarChar of length 1, and the FunATabla column is read
            // back with that same length.
            def= new CursorDef[] {
                new CursorDef("P007X2", "SELECT [FunATabla], [FunADescri], [FunAId] FROM [FunAtrib] WITH (NOLOCK) WHERE [FunATabla] = @AV8FunATabla ORDER BY [FunAId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007X2, 100,GxCacheFrequency.OFF,false,false )
             };
         }
      }

      /// <summary>
      /// The SELECT lists FunATabla, FunADescri, FunAId, while the buffers are ordered FunATabla,
      /// FunAId, FunADescri. Column 2 therefore goes to buf[2] and column 3 to buf[1].
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 50);
                  ((short[]) buf[1])[0] = rslt.getShort(3);
                  break;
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

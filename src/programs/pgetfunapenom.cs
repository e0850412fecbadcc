/*
 * Looks up one employee row by FunId and returns its FunApeNom column through an out parameter.
 * execute stores the id and clears the result. initialize then creates pr_default around the
 * one-element buffer P00B12_A84FunApeNom. executePrivate runs the single-row cursor, copies the
 * buffer only when a row came back, closes the cursor and ends through cleanup. initialize must
 * run before executePrivate, since pr_default does not exist until then.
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
   /* The employee's full name (Funciona.FunApeNom); empty when there is no such employee. */
   public class pgetfunapenom : GXProcedure
   {
      /// <summary>
      /// Standalone entry: it builds its own context and data stores and sets IsMain, so cleanup
      /// closes the connections it opened.
      /// </summary>
      public pgetfunapenom( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Used from another program: it shares the caller's context, and with IsMain false, cleanup
      /// leaves the caller's connections open.
      /// </summary>
      public pgetfunapenom( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                           out string aP1_FunApeNom )
      {
         this.A81FunId = aP0_FunId;
         this.AV8FunApeNom = "" ;
         initialize();
         executePrivate();
         aP1_FunApeNom=this.AV8FunApeNom;
      }

      void executePrivate( )
      {
         /* Using cursor P00B12 */
         pr_default.execute(0, new Object[] {A81FunId});
         // The readNext loops in planlicencia2 treat status 101 as having no row. An unknown FunId
         // therefore keeps the empty string that execute set.
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV8FunApeNom = P00B12_A84FunApeNom[0];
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
         P00B12_A84FunApeNom = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pgetfunapenom__default(),
            new Object[][] {
                new Object[] {
               P00B12_A84FunApeNom
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int A81FunId ;
      private string AV8FunApeNom ;
      private string aP1_FunApeNom ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00B12_A84FunApeNom ;
   }

   public class pgetfunapenom__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Built on the first getCursors call and kept in a static field, so later instances reuse
      /// the same definition.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00B12;
            prmP00B12 = new Object[] {
            new ParDef("@A81FunId",GXType.Int32,9,0)
            };
            // TOP 1 returns at most one row even if FunId repeats. The NOLOCK hint makes SQL
            // Server read without taking shared locks.
            def= new CursorDef[] {
                new CursorDef("P00B12", "SELECT TOP 1 [FunApeNom] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @A81FunId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B12,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Column 1 goes into element 0 of the buffer array registered in initialize, which
            // executePrivate then reads.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               return;
         }
      }
   }

}

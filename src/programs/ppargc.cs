/*
 * Sets the text value ParValorCa of one row in table Parametr, keyed by ParTabla, ParParamet and
 * ParIndice, and creates the row if it is missing. executePrivate probes for the key with a locked
 * SELECT (cursor 0), then runs the UPDATE (cursor 1) or the INSERT (cursor 2), and cleanup
 * commits. The ppargc__default helper defines the three statements in that index order. The probe
 * reads back only ParIndice, so the result of the SELECT serves just to tell whether the row
 * exists.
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
   /* Writes the character value of a parameter (ParTabla, ParParamet, ParIndice): updates its row or inserts it. */
   public class ppargc : GXProcedure
   {
      public ppargc( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public ppargc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// All four arguments are declared ref, but none is assigned back, so the caller gets nothing
      /// from this call except the database change.
      /// </summary>
      public void execute( ref string aP0_ParTabla ,
                           ref string aP1_ParParamet ,
                           ref short aP2_ParIndice ,
                           ref string aP3_Valor )
      {
         this.A309ParTabla = aP0_ParTabla;
         this.A310ParParamet = aP1_ParParamet;
         this.A311ParIndice = aP2_ParIndice;
         this.AV8Valor = aP3_Valor;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The value is copied into the column variable before the branch because both the UPDATE
         // and the INSERT bind A300ParValorCa.
         A300ParValorCa = AV8Valor;
         /* Using cursor P00A42 */
         pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
         // A status other than 101 means the key already exists. Example: ("X", "Y", 3, "abc")
         // updates ParValorCa of an existing row to "abc"; with no such row it inserts one holding
         // all four values.
         if ( (pr_default.getStatus(0) != 101) )
         {
            /* Using cursor P00A43 */
            pr_default.execute(1, new Object[] {A300ParValorCa, A309ParTabla, A310ParParamet, A311ParIndice});
         }
         else
         {
            /* Using cursor P00A44 */
            pr_default.execute(2, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice, A300ParValorCa});
         }
         // Closes the probe cursor. The UPDLOCK it took on a found row lasts until the transaction
         // ends, which is the commit in cleanup.
         pr_default.close(0);
         this.cleanup();
      }

      public override void cleanup( )
      {
         // The UPDATE or INSERT is committed here, before connections are closed for a main call.
         context.CommitDataStores("ppargc", pr_default);
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {
         A300ParValorCa = "" ;
         P00A42_A311ParIndice = new short[1] ;
         // Cursor 0's buffer P00A42_A311ParIndice receives the probed key, but only the status is
         // used. Cursors 1 and 2 return no rows and get empty lists.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.ppargc__default(),
            new Object[][] {
                new Object[] {
               P00A42_A311ParIndice
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short A311ParIndice ;
      private string A309ParTabla ;
      private string A310ParParamet ;
      private string A300ParValorCa ;
      private string AV8Valor ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P00A42_A311ParIndice ;
   }

   public class ppargc__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A42;
            prmP00A42 = new Object[] {
            new ParDef("@ParTabla",GXType.NVarChar,10,0) ,
            new ParDef("@ParParamet",GXType.NVarChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0)
            };
            Object[] prmP00A43;
            // Parameter order follows the UPDATE text: the new value first, then the three key
            // columns of the WHERE clause, matching the argument order in executePrivate.
            prmP00A43 = new Object[] {
            new ParDef("@ParValorCa",GXType.NVarChar,100,0) ,
            new ParDef("@ParTabla",GXType.NVarChar,10,0) ,
            new ParDef("@ParParamet",GXType.NVarChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0)
            };
            Object[] prmP00A44;
            // This list follows the INSERT column list, with the value last; executePrivate passes
            // its array in the same order.
            prmP00A44 = new Object[] {
            new ParDef("@ParTabla",GXType.NVarChar,10,0) ,
            new ParDef("@ParParamet",GXType.NVarChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0) ,
            new ParDef("@ParValorCa",GXType.NVarChar,100,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00A42", "SELECT TOP 1 [ParIndice] FROM [Parametr] WITH (UPDLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice ",true, GxErrorMask.GX_NOMASK, false, this,prmP00A42,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P00A43", "UPDATE [Parametr] SET [ParValorCa]=@ParValorCa  WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice", GxErrorMask.GX_NOMASK,prmP00A43)
               ,new CursorDef("P00A44", "INSERT INTO [Parametr]([ParTabla], [ParParamet], [ParIndice], [ParValorCa]) VALUES(@ParTabla, @ParParamet, @ParIndice, @ParValorCa)", GxErrorMask.GX_NOMASK,prmP00A44)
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
               ((short[]) buf[0])[0] = rslt.getShort(1);
               return;
         }
      }
   }

}

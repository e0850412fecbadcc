/*
 * Hands out the next value of a named counter kept in table Numerado, one row per NumNombre.
 * executePrivate reads the row with an update lock through cursor 0. It then either writes the
 * incremented value back with cursor 1 (UPDATE) or, when no row exists, inserts a new row holding
 * 1 with cursor 2 (INSERT). cleanup then commits. The pnumera9__default helper supplies the three
 * statements in that index order and copies the one selected column into the buffer the procedure
 * reads.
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
   /* The next number of a named numerator (table Numerado): the first one is 1. */
   public class pnumera9 : GXProcedure
   {
      public pnumera9( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pnumera9( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Only the counter value goes back to the caller, through aP1_NumUltimo; the name passed by
      /// ref comes back as it was.
      /// </summary>
      public void execute( ref string aP0_NumNombre ,
                           ref int aP1_NumUltimo )
      {
         this.A1504NumNombre = aP0_NumNombre;
         this.AV8Numero = 0 ;
         initialize();
         executePrivate();
         aP1_NumUltimo=this.AV8Numero;
      }

      void executePrivate( )
      {
         /* Using cursor P00A52 */
         pr_default.execute(0, new Object[] {A1504NumNombre});
         // Any status but 101 means the locked SELECT found the row, and P00A52_A1505NumUltimo[0]
         // holds its stored value. Example: a stored 41 becomes 42, which is written back and also
         // returned.
         if ( (pr_default.getStatus(0) != 101) )
         {
            A1505NumUltimo = (int)(P00A52_A1505NumUltimo[0]+1);
            /* Using cursor P00A53 */
            pr_default.execute(1, new Object[] {A1505NumUltimo, A1504NumNombre});
         }
         else
         {
            // With no row yet the counter starts at 1 and a row is inserted, so the first call for
            // a new name returns 1.
            A1505NumUltimo = 1;
            /* Using cursor P00A54 */
            pr_default.execute(2, new Object[] {A1504NumNombre, A1505NumUltimo});
         }
         pr_default.close(0);
         AV8Numero = A1505NumUltimo;
         this.cleanup();
      }

      public override void cleanup( )
      {
         // The UPDATE or INSERT becomes durable here. Until this commit, the UPDLOCK that cursor 0
         // took on an existing row makes another caller's locked read of the same name wait.
         context.CommitDataStores("pnumera9", pr_default);
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {
         P00A52_A1505NumUltimo = new int[1] ;
         // Buffers are given per cursor, in cursor order. Only cursor 0 returns a column, which
         // getResults case 0 stores into P00A52_A1505NumUltimo[0]; the UPDATE and INSERT cursors
         // get empty lists.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pnumera9__default(),
            new Object[][] {
                new Object[] {
               P00A52_A1505NumUltimo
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

      private int AV8Numero ;
      private int A1505NumUltimo ;
      private string A1504NumNombre ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00A52_A1505NumUltimo ;
   }

   public class pnumera9__default : DataStoreHelperBase, IDataStoreHelper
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

      /// <summary>
      /// Static, so all instances share it: the statements are built on the first getCursors call
      /// and reused afterwards.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A52;
            prmP00A52 = new Object[] {
            new ParDef("@NumNombre",GXType.NVarChar,20,0)
            };
            Object[] prmP00A53;
            prmP00A53 = new Object[] {
            new ParDef("@NumUltimo",GXType.Int32,9,0) ,
            new ParDef("@NumNombre",GXType.NVarChar,20,0)
            };
            Object[] prmP00A54;
            prmP00A54 = new Object[] {
            new ParDef("@NumNombre",GXType.NVarChar,20,0) ,
            new ParDef("@NumUltimo",GXType.Int32,9,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00A52", "SELECT TOP 1 [NumUltimo] FROM [Numerado] WITH (UPDLOCK) WHERE [NumNombre] = @NumNombre ",true, GxErrorMask.GX_NOMASK, false, this,prmP00A52,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P00A53", "UPDATE [Numerado] SET [NumUltimo]=@NumUltimo  WHERE [NumNombre] = @NumNombre", GxErrorMask.GX_NOMASK,prmP00A53)
               ,new CursorDef("P00A54", "INSERT INTO [Numerado]([NumNombre], [NumUltimo]) VALUES(@NumNombre, @NumUltimo)", GxErrorMask.GX_NOMASK,prmP00A54)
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

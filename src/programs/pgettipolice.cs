/*
 * Fetches the TLicDes column of the TipoLice row whose text key matches the given TLicId and hands
 * it back as an out string. execute stores the key and clears the result. initialize then wraps
 * the one-element buffer P00B22_A1309TLicDes in pr_default. executePrivate opens the cursor, keeps
 * the buffer only when a row exists, closes the cursor and exits through cleanup. The buffer array
 * is the state shared between the data layer, which fills it in getResults, and executePrivate,
 * which reads it.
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
   /* The description of a leave type (TipoLice.TLicDes); empty when there is no such type. */
   public class pgettipolice : GXProcedure
   {
      /// <summary>
      /// With no context given, it opens its own and sets IsMain, so that cleanup closes those
      /// connections when it ends.
      /// </summary>
      public pgettipolice( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Runs on the caller's context; IsMain false keeps cleanup from closing connections the
      /// caller still uses.
      /// </summary>
      public pgettipolice( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_TLicId ,
                           out string aP1_TLicDes )
      {
         this.A1300TLicId = aP0_TLicId;
         this.AV8TLicDes = "" ;
         initialize();
         executePrivate();
         aP1_TLicDes=this.AV8TLicDes;
      }

      void executePrivate( )
      {
         /* Using cursor P00B22 */
         pr_default.execute(0, new Object[] {A1300TLicId});
         // With no row (status 101), the empty string from execute is returned. A caller cannot
         // tell an unknown id from a type with an empty description.
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV8TLicDes = P00B22_A1309TLicDes[0];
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
         P00B22_A1309TLicDes = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pgettipolice__default(),
            new Object[][] {
                new Object[] {
               P00B22_A1309TLicDes
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string A1300TLicId ;
      private string AV8TLicDes ;
      private string aP1_TLicDes ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00B22_A1309TLicDes ;
   }

   public class pgettipolice__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Filled once, lazily, by cursorDefinitions, and shared by every instance through the static
      /// field.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00B22;
            // The id is declared as NVarChar of length 20, the same declaration planlicencia2 and
            // planlicdiasgenerados give TLicId.
            prmP00B22 = new Object[] {
            new ParDef("@A1300TLicId",GXType.NVarChar,20,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00B22", "SELECT TOP 1 [TLicDes] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @A1300TLicId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B22,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Reads column 1 as varchar into the only buffer element, in the order the array was
            // registered in initialize.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               return;
         }
      }
   }

}

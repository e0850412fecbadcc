/*
 * Looks up one PlanLice row by its PLiCorrel, follows its TLicId to TipoLice, and returns that
 * type's TLicFicCod through the out parameter. The join and filter run in a single TOP 1 query
 * read without locks. The caller gets an empty string when no row comes back, whether the leave is
 * missing or its type row is absent, since the join is inner.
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
   /* The record code (TipoLice.TLicFicCod) of the type of a leave (PlanLice row). */
   public class obtenercodigofichatipolicenciaupd : GXProcedure
   {
      public obtenercodigofichatipolicenciaupd( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public obtenercodigofichatipolicenciaupd( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( long aP0_PLiCorrel ,
                           out string aP1_TLicFicCod )
      {
         this.A1299PLiCorrel = aP0_PLiCorrel;
         this.AV8TLicFicCod = "" ;
         initialize();
         executePrivate();
         aP1_TLicFicCod=this.AV8TLicFicCod;
      }

      void executePrivate( )
      {
         /* Using cursor P00B42 */
         pr_default.execute(0, new Object[] {A1299PLiCorrel});
         // The code is copied from the buffer only when a row came back (status other than 101);
         // otherwise the empty start value stays.
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV8TLicFicCod = P00B42_A1499TLicFicCod[0];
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
         // This is the buffer the cursor writes into. It must exist before the provider is built,
         // which is why initialize runs before executePrivate.
         P00B42_A1499TLicFicCod = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.obtenercodigofichatipolicenciaupd__default(),
            new Object[][] {
                new Object[] {
               P00B42_A1499TLicFicCod
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private long A1299PLiCorrel ;
      private string AV8TLicFicCod ;
      private string aP1_TLicFicCod ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00B42_A1499TLicFicCod ;
   }

   public class obtenercodigofichatipolicenciaupd__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Built once on first use and shared by every instance of the helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00B42;
            prmP00B42 = new Object[] {
            new ParDef("@A1299PLiCorrel",GXType.Int64,10,0)
            };
            // T1 is the leave row and T2 its type; only the first returned row is ever read.
            def= new CursorDef[] {
                new CursorDef("P00B42", "SELECT TOP 1 T2.[TLicFicCod] FROM ([PlanLice] T1 WITH (NOLOCK) INNER JOIN [TipoLice] T2 WITH (NOLOCK) ON T2.[TLicId] = T1.[TLicId]) WHERE T1.[PLiCorrel] = @A1299PLiCorrel ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B42,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Column 1 is read as varchar into element 0 of the bound buffer.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               return;
         }
      }
   }

}

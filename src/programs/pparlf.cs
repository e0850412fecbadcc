/*
 * Reads the date column ParValorFe of one Parametr row keyed by ParTabla, ParParamet and ParIndice
 * and returns it through aP3_Valor. executePrivate runs the single cursor of pparlf__default. It
 * copies the fetched date over the incoming value only when a row is found. Nothing is written, so
 * cleanup closes connections for a main call but commits nothing.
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
   /* The date value of a parameter (ParTabla, ParParamet, ParIndice); without that row the value stays as it came. */
   public class pparlf : GXProcedure
   {
      public pparlf( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pparlf( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// aP3_Valor serves both as the default and as the result; the three key arguments are never
      /// assigned back.
      /// </summary>
      public void execute( ref string aP0_ParTabla ,
                           ref string aP1_ParParamet ,
                           ref short aP2_ParIndice ,
                           ref DateTime aP3_Valor )
      {
         this.A309ParTabla = aP0_ParTabla;
         this.A310ParParamet = aP1_ParParamet;
         this.A311ParIndice = aP2_ParIndice;
         this.AV8Valor = aP3_Valor;
         initialize();
         executePrivate();
         aP3_Valor=this.AV8Valor;
      }

      void executePrivate( )
      {
         /* Using cursor P00A32 */
         pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
         // Status 101 is the no-row case. Any other status means getResults case 0 has filled
         // P00A32_A1503ParValorFe[0]. A row whose ParValorFe is null still takes this branch and
         // copies whatever getGXDate returned for it.
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV8Valor = P00A32_A1503ParValorFe[0];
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
         // Starts as DateTime.MinValue and is read only after a row has been fetched.
         P00A32_A1503ParValorFe = new DateTime[] {DateTime.MinValue} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pparlf__default(),
            new Object[][] {
                new Object[] {
               P00A32_A1503ParValorFe
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short A311ParIndice ;
      private string A309ParTabla ;
      private string A310ParParamet ;
      private DateTime AV8Valor ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private DateTime[] P00A32_A1503ParValorFe ;
   }

   public class pparlf__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00A32;
            prmP00A32 = new Object[] {
            new ParDef("@ParTabla",GXType.NVarChar,10,0) ,
            new ParDef("@ParParamet",GXType.NVarChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0)
            };
            // NOLOCK reads without taking shared locks, so the value can come from a change that
            // another transaction has not committed yet.
            def= new CursorDef[] {
                new CursorDef("P00A32", "SELECT TOP 1 [ParValorFe] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00A32,1, GxCacheFrequency.OFF ,false,true )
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
               ((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
               return;
         }
      }
   }

}

/*
 * Builds the list of leave types for a combo. execute stores the mode and supervisor flag, and
 * initialize sets up the single query cursor. executePrivate turns mode and flag into a 0/1 filter
 * value, reads the matching types ordered by description, and copies each row into a new item
 * appended to the output collection.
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
   /* The leave types for the combo, by description. An employee (supervisa other than "S") entering a new leave
      gets only the types he may request: not those the supervisor assigns and he accepts (TLicReqAce "S"). */
   public class cargatiplic : GXProcedure
   {
      /// <summary>
      /// Standalone entry with its own context; being main, it closes the connections at cleanup.
      /// </summary>
      public cargatiplic( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Shares the caller's context and leaves its connections open at cleanup.
      /// </summary>
      public cargatiplic( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_Gx_mode ,
                           string aP1_supervisa ,
                           out GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> aP2_SdtTipLicencia )
      {
         this.Gx_mode = aP0_Gx_mode;
         this.AV8supervisa = aP1_supervisa;
         // The collection is created before the query runs, so the caller gets an empty
         // collection, not null, when no type matches.
         this.AV9SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>( context, "SDTTipLicenciaItem", "GenteAGv2") ;
         initialize();
         executePrivate();
         aP2_SdtTipLicencia=this.AV9SdtTipLicencia;
      }

      void executePrivate( )
      {
         // Example: mode INS with supervisa "N" gives 1, so only types whose TLicReqAce is not "S"
         // are kept. Mode UPD, or supervisa "S", gives 0 and every type is listed. The comparison
         // is exact, so a lower-case "s" counts as a non-supervisor.
         AV11SoloSolicitables = (short)(((StringUtil.StrCmp(Gx_mode, "INS")==0)&&(StringUtil.StrCmp(AV8supervisa, "S")!=0)) ? 1 : 0);
         /* Using cursor P00B92 */
         pr_default.execute(0, new Object[] {AV11SoloSolicitables});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1300TLicId = P00B92_A1300TLicId[0];
            A1309TLicDes = P00B92_A1309TLicDes[0];
            AV10SdtTipLicenciaItem = new SdtSDTTipLicencia_SDTTipLicenciaItem(context);
            AV10SdtTipLicenciaItem.gxTpr_Tlicid = A1300TLicId;
            AV10SdtTipLicenciaItem.gxTpr_Tlicdes = A1309TLicDes;
            AV9SdtTipLicencia.Add(AV10SdtTipLicenciaItem, 0);
            pr_default.readNext(0);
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
         P00B92_A1300TLicId = new string[] {""} ;
         P00B92_A1309TLicDes = new string[] {""} ;
         A1300TLicId = "" ;
         A1309TLicDes = "" ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.cargatiplic__default(),
            new Object[][] {
                new Object[] {
               P00B92_A1300TLicId, P00B92_A1309TLicDes
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV11SoloSolicitables ;
      private string Gx_mode ;
      private string AV8supervisa ;
      private string A1300TLicId ;
      private string A1309TLicDes ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00B92_A1300TLicId ;
      private string[] P00B92_A1309TLicDes ;
      private GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> AV9SdtTipLicencia ;
      private SdtSDTTipLicencia_SDTTipLicenciaItem AV10SdtTipLicenciaItem ;
   }

   public class cargatiplic__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00B92;
            prmP00B92 = new Object[] {
            new ParDef("@AV11SoloSolicitables",GXType.Int16,4,0)
            };
            // With parameter 0 the first half of the OR is true and every row passes. With 1, only
            // rows whose TLicReqAce differs from 'S' pass, and in SQL a NULL TLicReqAce fails the
            // <> test, so such rows are dropped too. NOLOCK reads without taking shared locks.
            def= new CursorDef[] {
                new CursorDef("P00B92", "SELECT [TLicId], [TLicDes] FROM [TipoLice] WITH (NOLOCK) WHERE (@AV11SoloSolicitables = 0 or [TLicReqAce] <> 'S') ORDER BY [TLicDes] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B92,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Both columns are read as varchar in SELECT order: id first, description second.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               return;
         }
      }
   }

}

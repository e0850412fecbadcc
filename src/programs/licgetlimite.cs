/*
 * Walks the caller's limit list in order and stops at the first item that fits both criteria, so
 * line order decides which of several fitting lines wins. An earlier wildcard line hides a later,
 * more specific one. The list goes in by ref but is only read.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /* The first limit line that fits a group value and a position: its group is empty or that value, its
      position 0 or that one. Gives its limit and line number; both 0 when no line fits. */
   public class licgetlimite : GXProcedure
   {
      public licgetlimite( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public licgetlimite( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_FunAValor ,
                           short aP1_CarId ,
                           ref GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem> aP2_SDTLimiteFunPL ,
                           out short aP3_limite ,
                           out short aP4_nroLinea )
      {
         this.AV8FunAValor = aP0_FunAValor;
         this.AV9CarId = aP1_CarId;
         this.AV10SDTLimiteFunPL = aP2_SDTLimiteFunPL;
         // An empty list skips the loop and leaves both outputs at 0.
         this.AV11limite = 0 ;
         this.AV12nroLinea = 0 ;
         initialize();
         executePrivate();
         aP2_SDTLimiteFunPL=this.AV10SDTLimiteFunPL;
         aP3_limite=this.AV11limite;
         aP4_nroLinea=this.AV12nroLinea;
      }

      void executePrivate( )
      {
         // The index is 1-based, matching Item() and the line number handed back.
         AV14GXV1 = 1;
         while ( AV14GXV1 <= AV10SDTLimiteFunPL.Count )
         {
            AV13SDTLimiteFunPLItem = ((SdtSDTLimiteFunPL_SDTLimiteFunPLItem)AV10SDTLimiteFunPL.Item(AV14GXV1));
            if ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV13SDTLimiteFunPLItem.gxTpr_Atrccod)) || ( StringUtil.StrCmp(StringUtil.Trim( AV13SDTLimiteFunPLItem.gxTpr_Atrccod), StringUtil.Trim( AV8FunAValor)) == 0 ) ) && ( ( AV13SDTLimiteFunPLItem.gxTpr_Carid == 0 ) || ( AV13SDTLimiteFunPLItem.gxTpr_Carid == AV9CarId ) ) )
            {
               AV11limite = AV13SDTLimiteFunPLItem.gxTpr_Limite;
               AV12nroLinea = (short)(AV14GXV1);
               if (true) break;
            }
            AV14GXV1 = (int)(AV14GXV1+1);
         }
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
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV9CarId ;
      private short AV11limite ;
      private short AV12nroLinea ;
      private int AV14GXV1 ;
      private string AV8FunAValor ;
      private GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem> AV10SDTLimiteFunPL ;
      private SdtSDTLimiteFunPL_SDTLimiteFunPLItem AV13SDTLimiteFunPLItem ;
   }

}

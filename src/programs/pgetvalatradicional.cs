/*
 * Gets an employee's attribute value as text from pfunatrvalores and returns it in three forms.
 * executePrivate trims the text, then converts that one string to a date with CToD and to a
 * decimal with NumberUtil.Val. The text output is the trimmed string itself. Each output starts
 * from the default set in execute: DateTime.MinValue, 0 or the empty string.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /* The value of an additional attribute of an employee as date, number and text. The value is the one
      pfunatrvalores reads (FunAtrVa of the employee and attribute, whatever the position line FunAL). */
   public class pgetvalatradicional : GXProcedure
   {
      /// <summary>
      /// Standalone use opens its own context and data stores; only then does cleanup close
      /// connections.
      /// </summary>
      public pgetvalatradicional( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pgetvalatradicional( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_FunId ,
                           short aP1_FunAL ,
                           short aP2_FunAId ,
                           out DateTime aP3_FunAValF ,
                           out decimal aP4_FunAValN ,
                           out string aP5_FunAValor )
      {
         this.AV8FunId = aP0_FunId;
         this.AV9FunAL = aP1_FunAL;
         this.AV10FunAId = aP2_FunAId;
         this.AV11FunAValF = DateTime.MinValue ;
         this.AV12FunAValN = 0 ;
         this.AV13FunAValor = "" ;
         initialize();
         executePrivate();
         aP3_FunAValF=this.AV11FunAValF;
         aP4_FunAValN=this.AV12FunAValN;
         aP5_FunAValor=this.AV13FunAValor;
      }

      void executePrivate( )
      {
         // pfunatrvalores gets FunId and FunAId by ref and writes the value into AV13FunAValor; it
         // shares this context.
         new pfunatrvalores(context ).execute( ref  AV8FunId, ref  AV10FunAId, ref  AV13FunAValor) ;
         // Trimming first means the date and number conversions, and the returned text, see no
         // surrounding spaces.
         AV13FunAValor = StringUtil.Trim( AV13FunAValor);
         // The same trimmed text feeds both conversions; 2 is the format argument handed to CToD.
         AV11FunAValF = context.localUtil.CToD( AV13FunAValor, 2);
         // Val reads the text with "." as the decimal separator, so "12.5" gives 12.5.
         AV12FunAValN = NumberUtil.Val( AV13FunAValor, ".");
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

      private short AV9FunAL ;
      private short AV10FunAId ;
      private int AV8FunId ;
      private decimal AV12FunAValN ;
      private string AV13FunAValor ;
      private DateTime AV11FunAValF ;
   }

}

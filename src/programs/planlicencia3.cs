/*
 * planlicencia3: the start-date check for the type's counting rule (TipoLice.TLicFecFin).
 * A working-day type ("H") may not start on a day it does not count (Saturday or Sunday): msgError says so;
 * a calendar-day type may start on any day. msgError is "" when the start date is fine.
 * FunId and FunAL come with the call; no table of the employee's own working days exists, so they do not
 * change the rule.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class planlicencia3 : GXProcedure
   {
      public planlicencia3( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public planlicencia3( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_FunId ,
                           short aP1_FunAL ,
                           string aP2_TLicFecFin ,
                           DateTime aP3_PLiFecInic ,
                           out string aP4_msgError )
      {
         this.AV8FunId = aP0_FunId;
         this.AV9FunAL = aP1_FunAL;
         this.AV10TLicFecFin = aP2_TLicFecFin;
         this.AV11PLiFecInic = aP3_PLiFecInic;
         this.AV12msgError = "" ;
         initialize();
         executePrivate();
         aP4_msgError=this.AV12msgError;
      }

      private void executePrivate( )
      {
         AV12msgError = "";
         if ( ( StringUtil.StrCmp(AV10TLicFecFin, "H") == 0 ) && ( ( DateTimeUtil.Dow( AV11PLiFecInic) == 1 ) || ( DateTimeUtil.Dow( AV11PLiFecInic) == 7 ) ) )
         {
            AV12msgError = "-Fecha inicio- debe ser un día hábil para este tipo de licencia";
         }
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

      public override void initialize( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV9FunAL ;
      private int AV8FunId ;
      private string AV10TLicFecFin ;
      private string AV12msgError ;
      private DateTime AV11PLiFecInic ;
   }

}

/*
               File: getsupafunc
        Description: Grupo de supervision del funcionario (valor de su atributo FunAId)
       Program type: Procedure
          Main DBMS: SQL Server
*/
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /// <summary>
   /// Returns the employee's supervision-group value for one attribute. It delegates to
   /// pfunatrvalores and trims whatever text that call leaves in the output.
   /// </summary>
   public class getsupafunc : GXProcedure
   {
      /// <summary>
      /// Stand-alone use: creates its own connections and closes them in cleanup.
      /// </summary>
      public getsupafunc( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public getsupafunc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_FunId ,
                           short aP1_FunAId ,
                           out string aP2_SupA )
      {
         this.AV8FunId = aP0_FunId;
         this.AV9FunAId = aP1_FunAId;
         // Starts empty, so the caller gets an empty string if pfunatrvalores leaves the value
         // unchanged.
         this.AV10SupA = "" ;
         initialize();
         executePrivate();
         aP2_SupA=this.AV10SupA;
      }

      void executePrivate( )
      {
         // All three arguments go by ref. Any change the called procedure makes to FunId or FunAId
         // stays in these fields and is not passed back, because execute takes those two by value.
         new pfunatrvalores(context ).execute( ref  AV8FunId, ref  AV9FunAId, ref  AV10SupA) ;
         AV10SupA = StringUtil.Trim( AV10SupA);
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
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

      private short AV9FunAId ;
      private int AV8FunId ;
      private string AV10SupA ;
   }

}

/*
               File: IdUnico
        Description: Id unico
       Program type: Procedure
          Main DBMS: SQL Server
*/
using System;
using System.Resources;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Threading;
using System.Runtime.InteropServices;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class idunico : GXProcedure
   {
      /// <summary>
      /// The standalone constructor builds its own context and loads the data stores. It sets
      /// IsMain so that cleanup closes the connections this instance opened.
      /// </summary>
      public idunico( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// This constructor is used when another program calls this one. It shares the caller's
      /// context, and IsMain is false so cleanup leaves the caller's connections open.
      /// </summary>
      public idunico( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out String aP0_IdUnico )
      {
         this.AV8IdUnico = "" ;
         initialize();
         executePrivate();
         aP0_IdUnico=this.AV8IdUnico;
      }

      public String executeUdp( )
      {
         execute(out aP0_IdUnico);
         return AV8IdUnico ;
      }

      public void executeSubmit( out String aP0_IdUnico )
      {
         idunico objidunico;
         objidunico = new idunico();
         objidunico.AV8IdUnico = "" ;
         objidunico.context.SetSubmitInitialConfig(context);
         objidunico.initialize();
         // The new instance runs on a pool thread with the caller's culture, and this method
         // returns without waiting for it.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objidunico);
         aP0_IdUnico=this.AV8IdUnico;
      }

      /// <summary>
      /// Any failure on the pool thread is written to the event log and then rethrown with its
      /// original stack trace.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((idunico)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }

      private void executePrivate( )
      {
         // A Guid in its default form has 32 hexadecimal digits in groups split by four hyphens,
         // 36 characters in all. Removing the hyphens leaves a 32-character identifier.
         AV8IdUnico = Guid.NewGuid().ToString();
         AV8IdUnico = StringUtil.StringReplace( AV8IdUnico, "-", "");
         // Calling cleanup from the body means that both the synchronous run and the queued run
         // release their resources.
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

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV8IdUnico = "";
         /* GeneXus formulas. */
         context.Gx_err = (short)(0);
      }

      private String AV8IdUnico ;
      private String aP0_IdUnico ;
   }

}

// Stand-in for the GeneXus .NET runtime (GxClasses): the context a program runs in and the procedure base.
// One SQLite connection and transaction per context; CommitDataStores / RollbackDataStores end it.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Threading;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using Mono.Data.Sqlite;

namespace GeneXus.Application
{
   public partial interface IGxContext
   {
      short Gx_err { get; set; }
      LocalUtil localUtil { get; }
      IGxDataStore GetDataStore( string name );
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext context );
      void CloseConnections( );
      void CommitDataStores( string pgm, params IDataStoreProvider[] providers );
      void RollbackDataStores( string pgm, params IDataStoreProvider[] providers );
      string GetPhysicalPath( );
   }

   public partial class GxContext : IGxContext
   {
      readonly Dictionary<string, IGxDataStore> dataStores = new Dictionary<string, IGxDataStore>();
      SqliteConnection connection;
      SqliteTransaction transaction;

      public GxContext( )
      {
         localUtil = new LocalUtil();
      }

      public short Gx_err { get; set; }
      public LocalUtil localUtil { get; private set; }

      /* The database file: the setting DatabaseFile (environment variable GX_DATABASE_FILE first, then app/Web.config). */
      public static string DatabaseFile
      {
         get
         {
            string file = Environment.GetEnvironmentVariable("GX_DATABASE_FILE");
            if ( String.IsNullOrEmpty(file) ) file = ConfigurationManager.AppSettings["DatabaseFile"];
            if ( String.IsNullOrEmpty(file) ) throw new ConfigurationErrorsException("Setting DatabaseFile is not set");
            return file;
         }
      }

      public IGxDataStore GetDataStore( string name )
      {
         IGxDataStore ds;
         if ( !dataStores.TryGetValue(name, out ds) )
         {
            ds = new GxDataStore();
            dataStores[name] = ds;
         }
         return ds;
      }

      public void SetDefaultTheme( string theme ) { Theme = theme; }
      public string Theme { get; private set; }

      public void SetSubmitInitialConfig( IGxContext context )
      {
         Theme = ((GxContext)context).Theme;
      }

      internal SqliteCommand CreateCommand( string sql )
      {
         if ( connection == null )
         {
            connection = new SqliteConnection("Data Source=" + DatabaseFile + ";DateTimeFormat=ISO8601");
            connection.Open();
            using ( SqliteCommand pragma = new SqliteCommand("PRAGMA busy_timeout=5000", connection) ) pragma.ExecuteNonQuery();
         }
         if ( transaction == null ) transaction = connection.BeginTransaction();
         return new SqliteCommand(sql, connection, transaction);
      }

      public void CommitDataStores( string pgm, params IDataStoreProvider[] providers )
      {
         if ( transaction != null ) { transaction.Commit(); transaction = null; }
      }

      public void RollbackDataStores( string pgm, params IDataStoreProvider[] providers )
      {
         if ( transaction != null ) { transaction.Rollback(); transaction = null; }
      }

      /* What was not committed is rolled back when the connection closes. */
      public void CloseConnections( )
      {
         RollbackDataStores("");
         if ( connection != null ) { connection.Dispose(); connection = null; }
      }

      /* The application's physical folder: the web site's, else the program's. */
      public string GetPhysicalPath( )
      {
         string path = System.Web.HttpRuntime.AppDomainAppPath;
         return String.IsNullOrEmpty(path) ? AppDomain.CurrentDomain.BaseDirectory : path;
      }
   }
}

namespace GeneXus.Procedure
{
   using GeneXus.Application;

   public abstract class GXProcedure
   {
      public IGxContext context;
      protected bool IsMain;

      public abstract void initialize( );

      public virtual void cleanup( ) { }

      protected virtual void CloseOpenCursors( ) { }

      protected void ExitApp( )
      {
         if ( IsMain ) context.CloseConnections();
      }

      protected WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         return state => { Thread.CurrentThread.CurrentCulture = culture; callback(state); };
      }

      protected void Submit( Action<object> executeMethod, object state )
      {
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executeMethod)), state);
      }
   }
}

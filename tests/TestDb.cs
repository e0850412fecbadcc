/*
 * Gives each test its own SQLite file, built from the schema plus the test's rows, and points the
 * context at it through GX_DATABASE_FILE. Dispose releases the file and deletes it.
 */
using System;
using System.IO;
using GeneXus.Application;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlanLicencia.Tests
{
   /* A fresh database file made from db/schema.sql, with the test's own rows; the context runs on it. */
   public class TestDb : IDisposable
   {
      public readonly string File;
      public readonly GxContext Context;

      public static string Root
      {
         get
         {
            // Climbs from the assembly's folder until it finds db/schema.sql. If no folder up to
            // the root has it, the null directory makes Path.Combine throw.
            string dir = Path.GetDirectoryName(typeof(TestDb).Assembly.Location);
            while ( !System.IO.File.Exists(Path.Combine(dir, "db", "schema.sql")) ) dir = Path.GetDirectoryName(dir);
            return dir;
         }
      }

      public TestDb( string rows = "" )
      {
         File = Path.Combine(Path.GetTempPath(), "plt_" + Guid.NewGuid().ToString("N") + ".db");
         Exec(System.IO.File.ReadAllText(Path.Combine(Root, "db", "schema.sql")) + rows);
         // The variable is process-wide, which is why the assembly turns off parallel runs. It is
         // set only after the file is filled and before the context is created.
         Environment.SetEnvironmentVariable("GX_DATABASE_FILE", File);
         Context = new GxContext();
      }

      public void Exec( string sql )
      {
         using ( SqliteConnection c = new SqliteConnection("Data Source=" + File) )
         {
            c.Open();
            using ( SqliteCommand cmd = new SqliteCommand(sql, c) ) cmd.ExecuteNonQuery();
         }
      }

      public object Scalar( string sql )
      {
         using ( SqliteConnection c = new SqliteConnection("Data Source=" + File) )
         {
            c.Open();
            using ( SqliteCommand cmd = new SqliteCommand(sql, c) ) return cmd.ExecuteScalar();
         }
      }

      public void Dispose( )
      {
         Context.CloseConnections();
         // Clearing the pools lets the file be deleted, and a failed delete is ignored.
         SqliteConnection.ClearAllPools();
         try { System.IO.File.Delete(File); } catch ( IOException ) { }
      }
   }
}

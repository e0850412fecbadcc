// Stand-in for the GeneXus .NET runtime (GxClasses): data access layer.
// The cursors' SQL is SQL Server's; it runs on SQLite (Mono.Data.Sqlite) after a minimal rewrite.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using GeneXus.Application;
using Mono.Data.Sqlite;

namespace GeneXus.Data
{
   public enum GXType { Int16, Int32, Int64, Decimal, Date, DateTime, NVarChar, NChar }

   public static class GxErrorMask
   {
      public const int GX_NOMASK = 0;
      public const int GX_MASKLOOPLOCK = 4;
   }

   public static class GxCacheFrequency
   {
      public const int OFF = 0;
   }
}

namespace GeneXus.Data.ADO
{
   /* Turns a SQL Server statement of the cursors into one SQLite runs. */
   public static class SqlDialect
   {
      public static string ToSqlite( string sql )
      {
         string s = Regex.Replace(sql, @"\s+WITH\s*\(\s*(NOLOCK|UPDLOCK|ROWLOCK|HOLDLOCK|READPAST)(\s*,\s*\w+)*\s*\)", "", RegexOptions.IgnoreCase);
         s = Regex.Replace(s, @"convert\(\s*DATETIME\s*,\s*'17530101'\s*,\s*112\s*\)", "'1753-01-01'", RegexOptions.IgnoreCase);
         s = Regex.Replace(s, @"convert\(\s*int\s*,\s*([^()]+?)\s*\)", "$1", RegexOptions.IgnoreCase);
         s = Regex.Replace(s, @"SCOPE_IDENTITY\(\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
         Match top = Regex.Match(s, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
         if ( top.Success )
         {
            s = "SELECT " + s.Substring(top.Length).TrimEnd() + " LIMIT " + top.Groups[1].Value;
         }
         return s;
      }
   }
}

namespace GeneXus.Data.NTier
{
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier.ADO;

   /* A data store's smart cache provider. Nothing is cached here (every cursor is GxCacheFrequency.OFF),
      so an updated table leaves nothing to invalidate. */
   public class SmartCacheProvider
   {
      public void SetUpdated( string table ) { }
   }

   public interface IGxDataStore
   {
      SmartCacheProvider SmartCacheProvider { get; }
   }

   public class GxDataStore : IGxDataStore
   {
      readonly SmartCacheProvider smartCacheProvider = new SmartCacheProvider();
      public SmartCacheProvider SmartCacheProvider { get { return smartCacheProvider; } }
   }

   public static class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context )
      {
         foreach ( string name in new[] { "TELLAVIO_MASTER", "Master", "Default" } )
            context.GetDataStore(name);
      }
   }

   public class ParDef
   {
      /// <summary>
      /// Only the name and type are kept in this stub, and the length and decimals passed are
      /// dropped, so every value is bound with no declared size or scale; the GeneXus runtime's
      /// parameter definitions carry them.
      /// </summary>
      public ParDef( string name, GXType type, int length, int decimals )
      {
         Name = name; Type = type;
      }
      public string Name { get; set; }
      public GXType Type { get; set; }
      public bool Nullable { get; set; }
   }

   public class CursorDef
   {
      /// <summary>
      /// This stub keeps only the statement and the parameter definitions. The name, lock flags,
      /// error mask, fetch size, cache frequency and the other arguments are ignored, so a mask
      /// such as GX_MASKLOOPLOCK changes nothing here, unlike the GeneXus runtime, which uses them
      /// when it runs the cursor.
      /// </summary>
      public CursorDef( string name, string stmt, bool hold, int errMask, bool blocked, IDataStoreHelper parent,
                        Object[] parmDefs, int fetchSize, int cacheFrequency, bool hasNested, bool forFirst )
      {
         Stmt = stmt; ParmDefs = parmDefs ?? new Object[0];
      }

      public CursorDef( string name, string stmt, int errMask, Object[] parmDefs )
      {
         Stmt = stmt; ParmDefs = parmDefs ?? new Object[0];
      }

      public string Stmt { get; private set; }
      public Object[] ParmDefs { get; private set; }
      public bool IsDynamic { get { return Stmt == "scmdbuf"; } }
   }

   public interface ICursor
   {
      CursorDef Def { get; }
   }

   public interface IFieldGetter
   {
      string getString( int col, int length );
      string getVarchar( int col );
      short getShort( int col );
      int getInt( int col );
      long getLong( int col );
      decimal getDecimal( int col );
      DateTime getGXDate( int col );
      DateTime getGXDateTime( int col );
      bool getBool( int col );
      string getBLOBFile( int col, string extension, string name );
      bool wasNull( int col );
   }

   public interface IFieldSetter
   {
      void SetParameters( Object[] parms );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
      Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );
   }

   public class DataStoreHelperBase
   {
      /* A data store's name as its cursors' helper gives it. */
      public virtual string getDataStoreName( )
      {
         return "DEFAULT";
      }

      public void setParameters( int cursor, IFieldSetter stmt, Object[] parms )
      {
         stmt.SetParameters(parms);
      }

      public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints )
      {
         return null;
      }

      protected void AddWhere( StringBuilder sWhereString, string condition )
      {
         sWhereString.Append(sWhereString.Length == 0 ? " WHERE " : " and ");
         sWhereString.Append(condition);
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor, Object[] parms );
      void execute( int cursor );
      void readNext( int cursor );
      short getStatus( int cursor );
      void close( int cursor );
      void dynParam( int cursor, Object[] dynConstraints );
   }

   /* Runs a helper's cursors on the context's SQLite connection and fills the caller's buffers. */
   public class DataStoreProvider : IDataStoreProvider
   {
      static readonly DateTime EmptyDate = new DateTime(1753, 1, 1);
      readonly IGxContext context;
      readonly IDataStoreHelper helper;
      readonly Object[][] buffers;
      readonly ICursor[] cursors;
      readonly SqliteDataReader[] readers;
      readonly short[] status;
      readonly Object[][] dynConstraints;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         readers = new SqliteDataReader[cursors.Length];
         status = new short[cursors.Length];
         dynConstraints = new Object[cursors.Length][];
      }

      public void dynParam( int cursor, Object[] dynConstraints )
      {
         this.dynConstraints[cursor] = (Object[])dynConstraints[0];
      }

      public void execute( int cursor )
      {
         execute(cursor, new Object[0]);
      }

      public void execute( int cursor, Object[] parms )
      {
         close(cursor);
         CursorDef def = cursors[cursor].Def;
         string sql = def.Stmt;
         short[] dropped = null;
         if ( def.IsDynamic )
         {
            Object[] dyn = helper.getDynamicStatement(cursor, context, dynConstraints[cursor]);
            sql = (string)dyn[0];
            dropped = (short[])dyn[1];
         }
         SqliteCommand cmd = ((GxContext)context).CreateCommand(SqlDialect.ToSqlite(sql));
         helper.setParameters(cursor, new FieldSetter(cmd, def, dropped), parms ?? new Object[0]);
         try
         {
            if ( cursors[cursor] is ForEachCursor )
            {
               readers[cursor] = cmd.ExecuteReader();
               readNext(cursor);
            }
            else
            {
               cmd.ExecuteNonQuery();
               status[cursor] = 0;
            }
         }
         catch ( SqliteException e )
         {
            status[cursor] = StatusOf(e);
            if ( status[cursor] == 0 ) throw;
         }
         finally
         {
            if ( readers[cursor] == null ) cmd.Dispose();
         }
         context.Gx_err = status[cursor];
      }

      static short StatusOf( SqliteException e )
      {
         // Every SQLite constraint failure gives status 1, which GeneXus code reads as a duplicate
         // key. That includes NOT NULL, CHECK and foreign key failures as well as unique keys, and
         // any other SQLite error gives 0 and is rethrown by execute.
         if ( e.ErrorCode == SQLiteErrorCode.Constraint ) return 1;
         if ( e.ErrorCode == SQLiteErrorCode.Busy || e.ErrorCode == SQLiteErrorCode.Locked ) return 103;
         return 0;
      }

      public void readNext( int cursor )
      {
         SqliteDataReader reader = readers[cursor];
         if ( reader != null && reader.Read() )
         {
            helper.getResults(cursor, new FieldGetter(reader), buffers[cursor]);
            status[cursor] = 0;
         }
         else
         {
            status[cursor] = 101;
         }
      }

      public short getStatus( int cursor )
      {
         return status[cursor];
      }

      public void close( int cursor )
      {
         if ( readers[cursor] != null )
         {
            readers[cursor].Dispose();
            readers[cursor] = null;
         }
      }

      internal static object ToDb( object value, GXType type )
      {
         switch ( type )
         {
            case GXType.Date:
            case GXType.DateTime:
               DateTime d = Convert.ToDateTime(value);
               if ( d == DateTime.MinValue || d <= EmptyDate ) d = EmptyDate;
               return d.ToString(type == GXType.Date ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss");
            case GXType.Decimal:
               return Convert.ToDouble(value);
            case GXType.Int16:
            case GXType.Int32:
            case GXType.Int64:
               return Convert.ToInt64(value);
            default:
               return value is string ? ((string)value).TrimEnd() : value;
         }
      }

      class FieldSetter : IFieldSetter
      {
         readonly SqliteCommand cmd;
         readonly CursorDef def;
         readonly short[] dropped;

         public FieldSetter( SqliteCommand cmd, CursorDef def, short[] dropped )
         {
            this.cmd = cmd; this.def = def; this.dropped = dropped;
         }

         public void SetParameters( Object[] parms )
         {
            int i = 0;
            for ( int p = 0; p < def.ParmDefs.Length; p++ )
            {
               ParDef pd = (ParDef)def.ParmDefs[p];
               if ( dropped != null && p < dropped.Length && dropped[p] == 1 )
                  continue;
               bool isNull = false;
               if ( pd.Nullable )
                  isNull = Convert.ToBoolean(parms[i++]);
               object value = parms[i++];
               cmd.Parameters.AddWithValue(pd.Name, isNull || value == null ? DBNull.Value : ToDb(value, pd.Type));
            }
         }
      }

      class FieldGetter : IFieldGetter
      {
         readonly SqliteDataReader reader;
         public FieldGetter( SqliteDataReader reader ) { this.reader = reader; }

         object Value( int col )
         {
            return reader.IsDBNull(col - 1) ? null : reader.GetValue(col - 1);
         }

         public bool wasNull( int col ) { return reader.IsDBNull(col - 1); }
         public string getString( int col, int length ) { return getVarchar(col); }
         public string getVarchar( int col ) { object v = Value(col); return v == null ? "" : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture); }
         public short getShort( int col ) { object v = Value(col); return v == null ? (short)0 : Convert.ToInt16(v); }
         public int getInt( int col ) { object v = Value(col); return v == null ? 0 : Convert.ToInt32(v); }
         public long getLong( int col ) { object v = Value(col); return v == null ? 0 : Convert.ToInt64(v); }
         public bool getBool( int col ) { object v = Value(col); return v != null && Convert.ToInt64(v) != 0; }

         public decimal getDecimal( int col )
         {
            object v = Value(col);
            return v == null ? 0 : Math.Round(Convert.ToDecimal(v, System.Globalization.CultureInfo.InvariantCulture), 6);
         }

         public DateTime getGXDate( int col ) { return getGXDateTime(col).Date; }

         public DateTime getGXDateTime( int col )
         {
            object v = Value(col);
            if ( v == null ) return DateTime.MinValue;
            DateTime d = v is DateTime ? (DateTime)v : DateTime.Parse(Convert.ToString(v), System.Globalization.CultureInfo.InvariantCulture);
            return d <= EmptyDate ? DateTime.MinValue : d;
         }

         public string getBLOBFile( int col, string extension, string name )
         {
            object v = Value(col);
            if ( v == null ) return "";
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + extension);
            if ( v is byte[] )
               System.IO.File.WriteAllBytes(path, (byte[])v);
            else
               System.IO.File.WriteAllText(path, Convert.ToString(v));
            return path;
         }
      }
   }
}

namespace GeneXus.Data.NTier.ADO
{
   public abstract class Cursor : ICursor
   {
      protected Cursor( CursorDef def ) { Def = def; }
      public CursorDef Def { get; private set; }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base(def) { }
   }

   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base(def) { }
   }
}

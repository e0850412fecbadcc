// Stand-in for the GeneXus .NET runtime (GxClasses): string, number, date and file utilities.
// Pictures: "99/99/99" is dd/MM/yy; "Z...9" right-aligned numbers. What Format/DToC write, CToD/CToN read back.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static int StrCmp( string a, string b )
      {
         return String.CompareOrdinal((a ?? "").TrimEnd(), (b ?? "").TrimEnd());
      }
      public static string RTrim( string s ) { return (s ?? "").TrimEnd(' '); }
      public static string LTrim( string s ) { return (s ?? "").TrimStart(' '); }
      public static string Trim( string s ) { return (s ?? "").Trim(' '); }
      public static string Upper( string s ) { return (s ?? "").ToUpper(); }
      public static string Lower( string s ) { return (s ?? "").ToLower(); }
      public static int Len( string s ) { return (s ?? "").Length; }
      public static string NewLine( ) { return "\r\n"; }
      public static string Left( string s, int n ) { s = s ?? ""; return n <= 0 ? "" : s.Substring(0, Math.Min(n, s.Length)); }
      public static string Right( string s, int n ) { s = s ?? ""; return n <= 0 ? "" : s.Substring(Math.Max(0, s.Length - n)); }

      /* 1-based start; a length of -1 takes the rest. */
      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         int from = Math.Max(start, 1) - 1;
         if ( from >= s.Length ) return "";
         int len = length < 0 ? s.Length - from : Math.Min(length, s.Length - from);
         return len <= 0 ? "" : s.Substring(from, len);
      }

      /* 1-based position of what, from start on; 0 when absent. */
      public static int StringSearch( string s, string what, int start )
      {
         s = s ?? "";
         int from = Math.Max(start, 1) - 1;
         if ( from > s.Length || String.IsNullOrEmpty(what) ) return 0;
         return s.IndexOf(what, from, StringComparison.Ordinal) + 1;
      }

      public static string StringReplace( string s, string from, string to )
      {
         return String.IsNullOrEmpty(from) ? (s ?? "") : (s ?? "").Replace(from, to ?? "");
      }

      public static string BoolToStr( bool b ) { return b ? "true" : "false"; }

      public static bool StrToBool( string s )
      {
         s = Trim(s).ToLower();
         return s == "true" || s == "1" || s == "on";
      }

      /* The number with dec decimals, right-aligned in length characters. */
      public static string Str( decimal value, int length, int dec )
      {
         return NToC(value, length, dec, ".", "");
      }

      public static string LTrimStr( decimal value, int length, int dec )
      {
         return LTrim(Str(value, length, dec));
      }

      /* No caller groups thousands (thousandSep is always ""). */
      public static string NToC( decimal value, int length, int dec, string decSep, string thousandSep )
      {
         string s = Math.Round(value, dec, MidpointRounding.AwayFromZero).ToString("0" + (dec > 0 ? "." + new string('0', dec) : ""), CultureInfo.InvariantCulture).Replace(".", decSep);
         return s.Length >= length ? s : s.PadLeft(length);
      }
   }

   public static class NumberUtil
   {
      public static long Int( long value ) { return value; }
      public static decimal Round( decimal value, int dec ) { return Math.Round(value, dec, MidpointRounding.AwayFromZero); }

      /* The number a string holds, with decSep as decimal separator; 0 when it holds none. */
      public static decimal Val( string s, string decSep )
      {
         s = StringUtil.Trim(s);
         if ( decSep != "." ) s = s.Replace(".", "").Replace(decSep, ".");
         StringBuilder sb = new StringBuilder();
         foreach ( char c in s )
         {
            if ( Char.IsDigit(c) || c == '.' || (c == '-' && sb.Length == 0) ) sb.Append(c);
            else if ( c != ',' ) break;
         }
         decimal d;
         return Decimal.TryParse(sb.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
      }
   }

   public static class DateTimeUtil
   {
      static readonly string[] DayNamesSpa = { "Domingo", "Lunes", "Martes", "Miércoles", "Jueves", "Viernes", "Sábado" };

      public static bool IsEmpty( DateTime d ) { return d.Date <= new DateTime(1753, 1, 1); }
      public static int Year( DateTime d ) { return IsEmpty(d) ? 0 : d.Year; }
      public static int Month( DateTime d ) { return IsEmpty(d) ? 0 : d.Month; }
      public static int Day( DateTime d ) { return IsEmpty(d) ? 0 : d.Day; }
      public static DateTime ResetTime( DateTime d ) { return d.Date; }
      public static DateTime DAdd( DateTime d, int days ) { return IsEmpty(d) && days < 0 ? DateTime.MinValue : d.AddDays(days); }
      /* Day of the week: 1 Sunday .. 7 Saturday; 0 for the empty date. */
      public static int Dow( DateTime d ) { return IsEmpty(d) ? 0 : (int)d.DayOfWeek + 1; }
      public static DateTime DateEndOfMonth( DateTime d ) { return IsEmpty(d) ? DateTime.MinValue : new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month)); }
      public static DateTime Today( IGxContext context ) { return DateTime.Today; }
      public static DateTime Now( IGxContext context ) { return DateTime.Now; }
      /// <summary>
      /// These three ignore the provider and read the web server's clock, whereas the GeneXus
      /// runtime asks the database server for its date and time.
      /// </summary>
      public static DateTime ServerDate( IGxContext context, IDataStoreProvider provider ) { return DateTime.Today; }
      public static DateTime ServerNow( IGxContext context, IDataStoreProvider provider ) { return DateTime.Now; }
      public static string ServerTime( IGxContext context, IDataStoreProvider provider ) { return DateTime.Now.ToString("HH:mm:ss"); }

      /* The weekday's name in Spanish, the language ("spa") every caller asks for. */
      public static string CDow( DateTime d, string language )
      {
         if ( IsEmpty(d) ) return "";
         return DayNamesSpa[(int)d.DayOfWeek];
      }

      /* A date as a URL parameter: yyyyMMdd, empty for the empty date. */
      public static string FormatDateParm( DateTime d )
      {
         return IsEmpty(d) ? "" : d.ToString("yyyyMMdd");
      }
   }

   /* Formats and parses numbers and dates the way the pages write and read them. */
   public class LocalUtil
   {
      static bool LongYear( int yearFormat ) { return yearFormat == 2 || yearFormat == 4; }

      /* A character value as its picture shows it: "@!" in upper case, any other as it is. */
      public string Format( string value, string picture )
      {
         return picture == "@!" ? (value ?? "").ToUpper() : (value ?? "");
      }

      public string Format( decimal value, string picture )
      {
         int dec = picture.Contains(".") ? picture.Length - picture.IndexOf('.') - 1 : 0;
         return StringUtil.NToC(value, picture.Length, dec, ".", "");
      }

      public string Format( DateTime value, string picture )
      {
         if ( DateTimeUtil.IsEmpty(value) ) return picture.Replace('9', ' ');
         // Only whether the picture contains ':' matters here, so a four-digit-year picture such
         // as 99/99/9999 still gives a two-digit year, whereas the GeneXus runtime follows the
         // picture.
         return value.ToString(picture.Contains(":") ? "dd/MM/yy HH:mm" : "dd/MM/yy", CultureInfo.InvariantCulture);
      }

      public string DToC( DateTime d, int yearFormat, string sep )
      {
         if ( DateTimeUtil.IsEmpty(d) ) return LongYear(yearFormat) ? "  " + sep + "  " + sep + "    " : "  " + sep + "  " + sep + "  ";
         return d.ToString("dd'" + sep + "'MM'" + sep + "'" + (LongYear(yearFormat) ? "yyyy" : "yy"), CultureInfo.InvariantCulture);
      }

      public string TToC( DateTime d, int dateLength, int timeLength, int ampm, int yearFormat, string dateSep, string timeSep, string sep )
      {
         string date = DToC(d, dateLength >= 10 ? 4 : 0, dateSep);
         if ( DateTimeUtil.IsEmpty(d) ) return date;
         string time = d.ToString(timeLength >= 8 ? "HH'" + timeSep + "'mm'" + timeSep + "'ss" : "HH'" + timeSep + "'mm", CultureInfo.InvariantCulture);
         return date + sep + time;
      }

      public DateTime YMDToD( int year, int month, int day )
      {
         try { return new DateTime(year, month, day); } catch ( ArgumentOutOfRangeException ) { return DateTime.MinValue; }
      }

      /* dd/MM/yy or dd/MM/yyyy (any separator); the empty date when it holds none. */
      public DateTime CToD( string s, int yearFormat )
      {
         // yearFormat is ignored here: the day always comes first, and a two-digit year below 50
         // falls in the 2000s ("01/02/49" gives 1 February 2049), whereas the GeneXus runtime
         // takes the order from the application's date format.
         DateTime d;
         return TryParseDate(s, out d) ? d : DateTime.MinValue;
      }

      public DateTime CToT( string s, int yearFormat )
      {
         DateTime d;
         if ( !TryParseDate(s, out d) ) return DateTime.MinValue;
         string[] parts = StringUtil.Trim(s).Split(' ');
         TimeSpan t;
         if ( parts.Length > 1 && TimeSpan.TryParse(parts[parts.Length - 1], CultureInfo.InvariantCulture, out t) ) d = d.Add(t);
         return d;
      }

      public DateTime CToT( string s ) { return CToT(s, 0); }

      /* 1 when the string is a valid date or empty, 0 otherwise. */
      public int VCDate( string s, int yearFormat )
      {
         DateTime d;
         return String.IsNullOrEmpty(s.Replace("/", "").Trim()) || TryParseDate(s, out d) ? 1 : 0;
      }

      /* Dates as URL parameters: yyyyMMdd (what DateTimeUtil.FormatDateParm writes). */
      public DateTime ParseDateParm( string s )
      {
         DateTime d;
         s = StringUtil.Trim(s);
         if ( DateTime.TryParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ) return d;
         return CToD(s, 4);
      }

      public decimal CToN( string s, string decSep, string thousandSep )
      {
         return NumberUtil.Val((s ?? "").Replace(thousandSep, ""), decSep);
      }

      static bool TryParseDate( string s, out DateTime d )
      {
         d = DateTime.MinValue;
         string[] p = (s ?? "").Trim().Split(new[] { '/', '-', '.', ' ' }, StringSplitOptions.RemoveEmptyEntries);
         int day, month, year;
         if ( p.Length < 3 || !Int32.TryParse(p[0], out day) || !Int32.TryParse(p[1], out month) || !Int32.TryParse(p[2], out year) ) return false;
         if ( p[2].Length <= 2 ) year += year < 50 ? 2000 : 1900;
         if ( month < 1 || month > 12 || day < 1 || year < 1 || day > DateTime.DaysInMonth(year, month) ) return false;
         d = new DateTime(year, month, day);
         return true;
      }
   }

   public static partial class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }
      public static void WriteLog( string message ) { if ( LogEnabled ) Console.Error.WriteLine(message); }
      public static void WriteLogRaw( string message, object value ) { if ( LogEnabled ) Console.Error.WriteLine(message + value); }
      public static void WriteLogError( string message ) { Console.Error.WriteLine(message); }
      static bool LogEnabled { get { return Environment.GetEnvironmentVariable("GX_LOG") == "1"; } }

      /* A string as the content of a JavaScript string constant. */
      public static string EncodeJSConstant( string s )
      {
         StringBuilder sb = new StringBuilder();
         foreach ( char c in s ?? "" )
         {
            switch ( c )
            {
               case '\\': sb.Append("\\\\"); break;
               case '"': sb.Append("\\\""); break;
               case '\'': sb.Append("\\'"); break;
               case '\n': sb.Append("\\n"); break;
               case '\r': sb.Append("\\r"); break;
               case '<': sb.Append("\\u003c"); break;
               default: sb.Append(c); break;
            }
         }
         return sb.ToString();
      }
   }

   /* Paths are written with '\' (the code was written on Windows); they work here with '/'. */
   public static class GxPath
   {
      public static string Local( string path )
      {
         return (path ?? "").Replace('\\', Path.DirectorySeparatorChar);
      }
   }

   public class GxFile
   {
      readonly string basePath;
      string source = "";

      public GxFile( string basePath ) { this.basePath = basePath ?? ""; }

      public string Source { get { return source; } set { source = value ?? ""; } }
      public int ErrCode { get; private set; }

      string FullName { get { return Resolved(source); } }

      public bool Exists( ) { return File.Exists(FullName); }
      public string GetName( ) { return Path.GetFileName(FullName); }
      public long GetLength( ) { return Exists() ? new FileInfo(FullName).Length : 0; }
      public string GetAbsoluteName( ) { return FullName; }
      public string[] ReadAllLines( ) { return Run(() => File.ReadAllLines(FullName)) ?? new string[0]; }

      /* The file's lines as a collection (UTF-8 when no encoding is named); none when it cannot be read. */
      public GxSimpleCollection<string> ReadAllLines( string encoding )
      {
         // The encoding argument is ignored: File.ReadAllLines reads UTF-8 unless a byte-order
         // mark names another encoding, whereas the GeneXus runtime reads with the named one.
         GxSimpleCollection<string> lines = new GxSimpleCollection<string>();
         foreach ( string line in ReadAllLines() ) lines.Add(line);
         return lines;
      }

      public void Delete( ) { Run(() => { File.Delete(FullName); return ""; }); }

      public void Rename( string newName )
      {
         string target = Resolved(newName);
         if ( Run(() => { File.Move(FullName, target); return ""; }) != null ) source = target;
      }

      public void Copy( string newName )
      {
         string target = Resolved(newName);
         Run(() => { File.Copy(FullName, target, true); return ""; });
      }

      /* A relative name is taken from the application's folder. */
      string Resolved( string name )
      {
         name = GxPath.Local(StringUtil.Trim(name));
         return Path.IsPathRooted(name) ? name : Path.Combine(GxPath.Local(basePath), name);
      }

      T Run<T>( Func<T> action ) where T : class
      {
         ErrCode = 0;
         try { return action(); }
         catch ( Exception e ) { ErrCode = e is FileNotFoundException || e is DirectoryNotFoundException ? 2 : 1; return null; }
      }
   }

   public class GxDirectory
   {
      readonly string basePath;
      public GxDirectory( string basePath ) { this.basePath = basePath ?? ""; }
      public string Source { get; set; }
      public bool Exists( )
      {
         string s = GxPath.Local(StringUtil.Trim(Source));
         return Directory.Exists(Path.IsPathRooted(s) ? s : Path.Combine(GxPath.Local(basePath), s));
      }
   }
}

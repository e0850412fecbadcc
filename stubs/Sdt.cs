// Stand-in for the GeneXus .NET runtime (GxClasses): structured data types (GxUserType) and collections
// (GXBaseCollection of SDT items, GxSimpleCollection of plain values; 1-based like GeneXus), GxRegex.Split.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using GeneXus.Application;

namespace GeneXus.Utils
{
   /* An SDT: its gxTpr_ properties are its fields; as JSON they are named without the prefix. */
   public abstract class GxUserType
   {
      protected IGxContext context;

      protected GxUserType( IGxContext context ) { this.context = context; }

      IEnumerable<PropertyInfo> Fields( )
      {
         foreach ( PropertyInfo p in GetType().GetProperties() )
            if ( p.Name.StartsWith("gxTpr_") ) yield return p;
      }

      public string ToJSonString( )
      {
         Dictionary<string, object> values = new Dictionary<string, object>();
         foreach ( PropertyInfo p in Fields() ) values[p.Name.Substring(6)] = p.GetValue(this, null);
         return new JavaScriptSerializer().Serialize(values);
      }

      /* Fields absent from the JSON keep their value; an empty string leaves them all as they are. */
      public bool FromJSonString( string json )
      {
         if ( String.IsNullOrEmpty(StringUtil.Trim(json)) ) return false;
         Dictionary<string, object> values = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json);
         object value;
         foreach ( PropertyInfo p in Fields() )
            if ( values.TryGetValue(p.Name.Substring(6), out value) && value != null )
               p.SetValue(this, Convert.ChangeType(value, p.PropertyType, System.Globalization.CultureInfo.InvariantCulture), null);
         return true;
      }
   }

   public class GXBaseCollection<T> where T : GxUserType
   {
      readonly List<T> items = new List<T>();

      public GXBaseCollection( IGxContext context, string type, string nameSpace ) { }

      public int Count { get { return items.Count; } }
      public T Item( int index ) { return items[index - 1]; }
      public void Clear( ) { items.Clear(); }

      /* Every caller appends (index 0). */
      public void Add( T item, int index )
      {
         // The index argument is ignored here, so the item always goes last, whereas in GeneXus a
         // nonzero index inserts the item at that 1-based position.
         items.Add(item);
      }
   }

   /* A simple collection's items can be listed (a hidden value shows them). */
   public class GxSimpleCollection<T> : System.Collections.IEnumerable
   {
      public System.Collections.IEnumerator GetEnumerator( ) { return items.GetEnumerator(); }
      readonly List<T> items = new List<T>();

      public int Count { get { return items.Count; } }
      public object Item( int index ) { return items[index - 1]; }
      public string GetString( int index ) { return Convert.ToString(items[index - 1]); }
      public long GetNumeric( int index ) { return Convert.ToInt64(items[index - 1]); }
      public void Add( T item ) { items.Add(item); }
   }

   public static class GxRegex
   {
      public static GxSimpleCollection<string> Split( string s, string pattern )
      {
         GxSimpleCollection<string> parts = new GxSimpleCollection<string>();
         foreach ( string part in Regex.Split(s ?? "", pattern) ) parts.Add(part);
         return parts;
      }
   }
}

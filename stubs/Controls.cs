// Stand-in for the GeneXus .NET runtime (GxClasses): the web form and its controls (combo box, check box),
// the property lists of the protected hidden values.
using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Utils;

namespace GeneXus.WebControls
{
   public class GXWebControl
   {
      public string Name { get; set; } = "";
      public string WebTags { get; set; } = "";
      public int Enabled { get; set; } = 1;
      public int Visible { get; set; } = 1;
   }

   /* A combo box: its items in order (value, description) and the value chosen. */
   public class GXCombobox : GXWebControl
   {
      readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
      string current = "";

      public string CurrentValue { get { return current; } set { current = value ?? ""; } }
      public int ItemCount { get { return items.Count; } }
      public IList<KeyValuePair<string, string>> Items { get { return items; } }

      public void addItem( string value, string description, int index )
      {
         items.Add(new KeyValuePair<string, string>(StringUtil.RTrim(value), description ?? ""));
      }

      public void removeAllItems( ) { items.Clear(); }

      /* The value when it is one of the items, else the first item's. */
      public string getValidValue( string value )
      {
         foreach ( KeyValuePair<string, string> item in items )
            if ( item.Key == StringUtil.RTrim(value) ) return item.Key;
         return items.Count > 0 ? items[0].Key : "";
      }

      /* The items as a JavaScript array of [value, description] pairs. */
      public string ToJavascriptSource( )
      {
         StringBuilder sb = new StringBuilder("[");
         foreach ( KeyValuePair<string, string> item in items )
            sb.Append(sb.Length > 1 ? "," : "").Append("[\"" + GXUtil.EncodeJSConstant(item.Key) + "\",\"" + GXUtil.EncodeJSConstant(item.Value) + "\"]");
         return sb.Append("]").ToString();
      }
   }

   /* A check box posting CheckedValue's counterpart "S" when checked. */
   public class GXCheckbox : GXWebControl
   {
      public string Caption { get; set; } = "";
      public string CheckedValue { get; set; } = "";
   }
}

namespace GeneXus.Http
{
   using System.Collections;

   public class GXMeta
   {
      public readonly List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();
      public void addItem( string name, string content, int type ) { Items.Add(new KeyValuePair<string, string>(name, content)); }
   }

   /* The form's script sources, 1-based; the page adds none. */
   public class GXScriptList
   {
      readonly ArrayList list = new ArrayList();
      public int Count { get { return list.Count; } }
      public object Item( int i ) { return list[i - 1]; }
   }

   public class GXWebForm
   {
      public string Internalname { get; set; } = "FORM";
      public string Headerrawhtml { get; set; } = "";
      public string Background { get; set; } = "";
      public int Textcolor { get; set; }
      public int Backcolor { get; set; }
      public string Caption { get; set; } = "";
      public string Class { get; set; } = "";
      public GXMeta Meta { get; } = new GXMeta();
      public GXScriptList Jscriptsrc { get; } = new GXScriptList();
   }

   public class GxContentInfo
   {
   }
}

namespace GeneXus.Utils
{
   /* Named values in the order added; ToString is what the integrity hash covers. */
   public class GXProperties
   {
      readonly List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

      public void Add( string name, string value ) { values.Add(new KeyValuePair<string, string>(name, value ?? "")); }

      public override string ToString( )
      {
         StringBuilder sb = new StringBuilder();
         foreach ( KeyValuePair<string, string> v in values ) sb.Append(v.Key).Append('=').Append(v.Value).Append('\n');
         return sb.ToString();
      }

      public string ToJSonString( )
      {
         StringBuilder sb = new StringBuilder("{");
         foreach ( KeyValuePair<string, string> v in values )
            sb.Append(sb.Length > 1 ? "," : "").Append("\"" + GXUtil.EncodeJSConstant(v.Key) + "\":\"" + GXUtil.EncodeJSConstant(v.Value) + "\"");
         return sb.Append("}").ToString();
      }
   }
}

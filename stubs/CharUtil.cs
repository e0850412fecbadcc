// Stand-in for the LVCharUtil external object the procedures call (paudit2): a text cut into lines of a given width.
using System;
using System.Collections.Generic;

namespace GeneXus.Utils
{
   public static class LVCharUtil
   {
      /* How many lines the text takes when wrapped at width characters. */
      public static int LinesWrap( string text, int width )
      {
         return Wrap(text, width).Count;
      }

      /* The line-th (1-based) line of the wrapped text; "" past the last. */
      public static string GetLineWrap( string text, int line, int width )
      {
         List<string> lines = Wrap(text, width);
         return line >= 1 && line <= lines.Count ? lines[line - 1] : "";
      }

      /* Breaks after the last blank that fits in a line, or at width when a line has none. */
      static List<string> Wrap( string text, int width )
      {
         List<string> lines = new List<string>();
         string rest = (text ?? "").TrimEnd();
         while ( rest.Length > 0 )
         {
            int cut = rest.Length <= width ? rest.Length : rest.LastIndexOf(' ', width);
            if ( cut <= 0 ) cut = Math.Min(width, rest.Length);
            lines.Add(rest.Substring(0, cut).TrimEnd());
            rest = rest.Substring(cut).TrimStart(' ');
         }
         return lines;
      }
   }
}

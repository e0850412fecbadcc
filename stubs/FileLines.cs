// Stand-in for the GeneXus .NET runtime (GxClasses): a text file's lines as a collection (GxFile.ReadAllLines(encoding)).
namespace GeneXus.Utils
{
   public partial class GxFile
   {
      /* The file's lines (UTF-8 when no encoding is named); none when it cannot be read. */
      public GxSimpleCollection<string> ReadAllLines( string encoding )
      {
         GxSimpleCollection<string> lines = new GxSimpleCollection<string>();
         foreach ( string line in ReadAllLines() ) lines.Add(line);
         return lines;
      }
   }
}

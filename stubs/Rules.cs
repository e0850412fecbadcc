// Stand-in for the GeneXus .NET runtime (GxClasses): the date function the leave rules call.
using System;

namespace GeneXus.Utils
{
   public static partial class DateTimeUtil
   {
      /* Day of the week: 1 Sunday .. 7 Saturday; 0 for the empty date. */
      public static int Dow( DateTime d ) { return IsEmpty(d) ? 0 : (int)d.DayOfWeek + 1; }
   }
}

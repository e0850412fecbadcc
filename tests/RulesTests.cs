/*
 * Exercises the leave rule procedures directly on a TestDb, using dates in a fixed year so that
 * every weekday is known. Plan1 wraps planlicencia1 and gathers its ref and out results in a
 * Leave. The other tests seed their own rows, often the shared Types rows, and compare the
 * returned message or day count. DateTime.MinValue is passed and expected wherever a date is
 * absent.
 */
using System;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

namespace PlanLicencia.Tests
{
   /* The leave rules: planlicencia1/2/3, planlicdiasgenerados, calculatotaldiasperiodo. March 2026: the 6th is a Friday. */
   public class RulesTests
   {
      static readonly DateTime Empty = DateTime.MinValue;
      static DateTime D( int month, int day ) { return new DateTime(2026, month, day); }

      class Leave
      {
         public int Dias; public DateTime Ini, Fin, Rein; public string DiaIni, DiaFin, DiaRein; public short Faltan;
      }

      /// <summary>
      /// Fixes employee 7, FunAL 1, type LA and the year. modo picks whether the days or the start,
      /// end or return date drive the other values, and fecFin is the counting kind, C or H. The
      /// Dias and dates passed in may come back replaced.
      /// </summary>
      static Leave Plan1( IGxContext ctx, string modo, string fecFin, int dias, DateTime ini, DateTime fin, DateTime rein,
                          long correl = 0, short cantDia = 0, short generados = 0, string estado = "SO" )
      {
         Leave l = new Leave { Dias = dias, Ini = ini, Fin = fin, Rein = rein };
         new planlicencia1(ctx).execute(modo, 7, 1, correl, "LA", fecFin, 2026, cantDia, generados, estado, ref l.Dias, ref l.Ini,
            ref l.Fin, ref l.Rein, out l.DiaIni, out l.DiaFin, out l.DiaRein, out l.Faltan);
         return l;
      }

      [Fact]
      public void Planlicencia1_EachModeOnACalendarDayType( )
      {
         using ( TestDb db = new TestDb() )
         {
            // Counting calendar days from a Friday, 5 days end on the Tuesday (Friday plus 4), and
            // the return is the next day, Wednesday.
            Leave l = Plan1(db.Context, "DIAS", "C", 5, D(3, 6), Empty, Empty);
            Assert.Equal(new[] { D(3, 10), D(3, 11) }, new[] { l.Fin, l.Rein });
            Assert.Equal(new[] { "Vie", "Mar", "Mié" }, new[] { l.DiaIni, l.DiaFin, l.DiaRein });
            l = Plan1(db.Context, "DIAS", "C", 5, Empty, Empty, Empty);
            Assert.Equal(new[] { Empty, Empty, Empty }, new[] { l.Ini, l.Fin, l.Rein });
            Assert.Equal(new[] { "", "", "" }, new[] { l.DiaIni, l.DiaFin, l.DiaRein });
            // FEC-INI ignores the end and return passed in. From the Monday after, 5 days end on
            // the Friday and the return falls on the Saturday.
            l = Plan1(db.Context, "FEC-INI", "C", 5, D(3, 9), D(3, 10), D(3, 11));
            Assert.Equal(new[] { D(3, 13), D(3, 14) }, new[] { l.Fin, l.Rein });
            // FEC-FIN counts from Monday to Sunday inclusive, which gives 7 and replaces the 5
            // passed in. FEC-REINT below takes the day before the return as the end and counts 11
            // days from the start.
            l = Plan1(db.Context, "FEC-FIN", "C", 5, D(3, 9), D(3, 15), D(3, 14));
            Assert.Equal(7, l.Dias);
            Assert.Equal(D(3, 16), l.Rein);
            l = Plan1(db.Context, "FEC-REINT", "C", 7, D(3, 9), D(3, 15), D(3, 20));
            Assert.Equal(11, l.Dias);
            Assert.Equal(D(3, 19), l.Fin);
         }
      }

      [Fact]
      public void Planlicencia1_EachModeOnAWorkingDayTypeAcrossAWeekend( )
      {
         using ( TestDb db = new TestDb() )
         {
            // In working days, a Friday start covers Friday, Monday and Tuesday, so 3 days give
            // the same end and return as the 5 calendar days above.
            Leave l = Plan1(db.Context, "DIAS", "H", 3, D(3, 6), Empty, Empty);
            Assert.Equal(new[] { D(3, 10), D(3, 11) }, new[] { l.Fin, l.Rein });
            // Two working days from a Thursday end on the Friday, and the return skips the weekend
            // to the Monday.
            l = Plan1(db.Context, "FEC-INI", "H", 2, D(3, 5), Empty, Empty);
            Assert.Equal(new[] { D(3, 6), D(3, 9) }, new[] { l.Fin, l.Rein });
            Assert.Equal("Lun", l.DiaRein);
            // Thursday to the next Tuesday holds 4 working days. A Monday return makes the end the
            // Friday before, which leaves 2 days.
            l = Plan1(db.Context, "FEC-FIN", "H", 2, D(3, 5), D(3, 10), D(3, 9));
            Assert.Equal(4, l.Dias);
            Assert.Equal(D(3, 11), l.Rein);
            l = Plan1(db.Context, "FEC-REINT", "H", 4, D(3, 5), D(3, 10), D(3, 9));
            Assert.Equal(2, l.Dias);
            Assert.Equal(D(3, 6), l.Fin);
         }
      }

      [Fact]
      public void Planlicencia1_DiasFaltantesLessEarlierLeavesOfTheTypeAndYear( )
      {
         using ( TestDb db = new TestDb(@"INSERT INTO [PlanLice] ([PLiCorrel],[FunId],[FunAL],[TLicId],[PLiDias],[PLiEstado],[PLiAnioGoz]) VALUES
            (1,7,1,'LA',5,'CO',2026), (2,7,1,'LA',4,'SU',2026), (3,7,1,'ENF',3,'CO',2026), (4,7,1,'LA',6,'CO',2025), (5,8,1,'LA',2,'CO',2026);") )
         {
            // cantDia 10 lowers the expected 12 by exactly 10, to 2. Passing correl 1 leaves that
            // row's 5 days out, which raises the result to 17.
            Assert.Equal(12, Plan1(db.Context, "DIAS", "C", 3, D(4, 6), Empty, Empty, generados: 20).Faltan);
            Assert.Equal(2, Plan1(db.Context, "DIAS", "C", 3, D(4, 6), Empty, Empty, cantDia: 10, generados: 20).Faltan);
            Assert.Equal(17, Plan1(db.Context, "DIAS", "C", 3, D(4, 6), Empty, Empty, correl: 1, generados: 20).Faltan);
         }
      }

      /// <summary>
      /// Shared by several tests: LA is a working-day type with 20 days, EST a calendar type with
      /// 10, and ENF has 0.
      /// </summary>
      const string Types = @"INSERT INTO [TipoLice] ([TLicId],[TLicTipo],[TLicFecFin],[TLicCantMa]) VALUES ('LA','LA','H',20), ('EST','ES','C',10), ('ENF','EN','C',0);";

      [Fact]
      public void Planlicencia2_OverlapTooManyDaysClosedPeriodAndPass( )
      {
         using ( TestDb db = new TestDb(Types + @"INSERT INTO [CargosFu] ([FunId],[FunAL],[FunCarId],[FunFecIngr]) VALUES (7,1,1,'2020-05-04');
            INSERT INTO [PlanLice] ([PLiCorrel],[FunId],[FunAL],[TLicId],[PLiDias],[PLiFecInic],[PLiFecFin],[PLiEstado],[PLiAnioGoz]) VALUES
            (1,7,1,'LA',5,'2026-03-09','2026-03-13','CO',2026), (2,7,2,'ENF',1,'2026-05-04','2026-05-04','SU',2026);") )
         {
            Func<string, long, int, DateTime, DateTime, DateTime, string> check = ( mode, correl, dias, ini, fin, cierre ) =>
            {
               string msg;
               new planlicencia2(db.Context).execute(7, 1, "LA", mode, 2026, correl, 0, dias, ini, fin, cierre, out msg);
               return msg;
            };
            Assert.Equal("Se superpone con la licencia del 09/03/26 al 13/03/26", check("INS", 0, 3, D(3, 12), D(3, 16), Empty));
            Assert.Equal("", check("UPD", 1, 5, D(3, 9), D(3, 13), Empty));
            // The 20 days of LA less the 5 days of row 1 leave 15, so 16 are refused. The last
            // case asks for exactly 15 and passes.
            Assert.Equal("Excede los días disponibles: le quedan 15 días de este tipo de licencia", check("INS", 0, 16, D(4, 1), D(4, 22), Empty));
            Assert.Equal("El período hasta el 31/03/26 está cerrado", check("INS", 0, 5, D(3, 20), D(3, 26), D(3, 31)));
            // This start falls after the closing date and on the same day as row 2. Row 2 belongs
            // to FunAL 2, and no overlap is reported.
            Assert.Equal("", check("INS", 0, 15, D(5, 4), D(5, 22), D(3, 31)));
         }
      }

      [Fact]
      public void Planlicencia3_WorkingDayTypeMayNotStartOnAWeekend( )
      {
         using ( TestDb db = new TestDb() )
         {
            string msg;
            // A Saturday start is refused only for H, and a Monday start passes.
            new planlicencia3(db.Context).execute(7, 1, "H", D(3, 7), out msg);
            Assert.Equal("-Fecha inicio- debe ser un día hábil para este tipo de licencia", msg);
            new planlicencia3(db.Context).execute(7, 1, "H", D(3, 9), out msg);
            Assert.Equal("", msg);
            new planlicencia3(db.Context).execute(7, 1, "C", D(3, 7), out msg);
            Assert.Equal("", msg);
         }
      }

      [Fact]
      public void Planlicdiasgenerados_FullYearPartYearAndOtherTypes( )
      {
         // Employee 7 has years of service, 8 joined during the previous year, 9 left during the
         // previous year, and 10 joined in the leave year itself.
         using ( TestDb db = new TestDb(Types + @"INSERT INTO [CargosFu] ([FunId],[FunAL],[FunCarId],[FunFecIngr],[FunFecBaja]) VALUES
            (7,1,1,'2020-05-04','1753-01-01'), (8,1,1,'2025-06-15','1753-01-01'), (9,1,1,'2019-01-10','2025-03-31'), (10,1,1,'2026-01-05','1753-01-01');") )
         {
            Func<int, string, short> dias = ( funId, tipo ) =>
            {
               short d;
               new planlicdiasgenerados(db.Context).execute(funId, 1, tipo, 2026, 1, Empty, out d);
               return d;
            };
            Assert.Equal(20, dias(7, "LA"));
            Assert.Equal(11, dias(8, "LA"));   /* 6 months 16 days: 20 * 196 / 360 = 10.9 */
            // Three months at 30 days each: 20 × 90 / 360 = 5.
            Assert.Equal(5, dias(9, "LA"));    /* January to March */
            Assert.Equal(0, dias(10, "LA"));   /* hired in the year itself: nothing earned yet */
            // EST still gives its fixed 10 days where LA gives nothing.
            Assert.Equal(10, dias(10, "EST"));
         }
      }

      [Fact]
      public void Calculatotaldiasperiodo_OverAndUnderTheLimit( )
      {
         // There are two EX leaves, one starting before the period and ending inside it, and one
         // OT leave.
         using ( TestDb db = new TestDb(@"INSERT INTO [PlanLice] ([PLiCorrel],[FunId],[FunAL],[TLicId],[PLiDias],[PLiFecInic],[PLiFecFin],[PLiEstado]) VALUES
            (1,7,1,'EX',5,'2026-03-02','2026-03-06','CO'), (2,7,1,'EX',7,'2026-02-25','2026-03-03','CO'), (3,7,1,'OT',4,'2026-03-16','2026-03-19','CO');") )
         {
            string msg;
            // Only days inside the period count. The 5 days of row 1, the last 3 days of row 2 and
            // the request's 4 days up to the period's end make 12. That total exceeds a limit of
            // 10 but passes a limit of 12. Counting whole leaves, or counting the OT leave, would
            // break the second case. The limit appears padded in the message.
            new calculatotaldiasperiodo(db.Context).execute(7, 1, 0, "EX", "C", D(3, 28), D(4, 5), 10, D(3, 1), D(3, 31), 9, out msg);
            Assert.Equal("No puede tomar más de   10 días de licencia en el período 01/03/26 - 31/03/26", msg);
            new calculatotaldiasperiodo(db.Context).execute(7, 1, 0, "EX", "C", D(3, 28), D(4, 5), 12, D(3, 1), D(3, 31), 9, out msg);
            Assert.Equal("", msg);
         }
      }
   }
}

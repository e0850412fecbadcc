/*
 * Calls single procedures directly on a fresh TestDb per test and checks what they hand back
 * through ref and out arguments. Tests that need lookups seed their rows in the TestDb
 * constructor, and all calls within one test share that database and reuse the same argument
 * variables.
 */
using System;
using System.IO;
using GeneXus.Programs;
using Xunit;

namespace PlanLicencia.Tests
{
   public class ProceduresTests
   {
      [Fact]
      public void Predond_RoundsToBaseByRule( )
      {
         using ( TestDb db = new TestDb() )
         {
            // All three calls reuse these variables by ref, and each call overwrites red. Base 100
            // puts 1234.56 between 1200 and 1300. Rule code 5 expects 1200 and code 9 expects
            // 1300, and the negative amount, with code 9 still set, expects the mirror result,
            // -1300.
            decimal importe = 1234.56m, bas = 100, red = 0;
            short redondeo = 5;
            new predond(db.Context).execute(ref importe, ref bas, ref redondeo, ref red);
            Assert.Equal(1200m, red);
            redondeo = 9;
            new predond(db.Context).execute(ref importe, ref bas, ref redondeo, ref red);
            Assert.Equal(1300m, red);
            importe = -1234.56m;
            new predond(db.Context).execute(ref importe, ref bas, ref redondeo, ref red);
            Assert.Equal(-1300m, red);
         }
      }

      [Fact]
      public void Pmestrabajados_AcrossMonthsAndWithinOne( )
      {
         using ( TestDb db = new TestDb() )
         {
            short meses, dias;
            // The results are whole months plus leftover days, with both ends counted. One full
            // month gives 1 and 0, and a ten-day span inside one month gives 0 and 10.
            new pmestrabajados(db.Context).execute(new DateTime(2026, 1, 15), new DateTime(2026, 4, 10), out meses, out dias);
            Assert.Equal(2, meses);
            Assert.Equal(27, dias);
            new pmestrabajados(db.Context).execute(new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), out meses, out dias);
            Assert.Equal(1, meses);
            Assert.Equal(0, dias);
            new pmestrabajados(db.Context).execute(new DateTime(2026, 3, 3), new DateTime(2026, 3, 12), out meses, out dias);
            Assert.Equal(0, meses);
            Assert.Equal(10, dias);
         }
      }

      [Fact]
      public void Pparlb_WritesTheStoredFileWithItsExtension( )
      {
         // ParValorCa holds the extension and ParBinario the bytes that the procedure writes to a
         // file named with that extension. The later lookup of a parameter that has no row expects
         // ret 1 and an empty path.
         using ( TestDb db = new TestDb("INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa], [ParBinario]) VALUES ('PlanEnvSol','PlantSoliH',0,'html',X'3C703E6869');") )
         {
            string ruta, ext;
            short ret;
            new pparlb(db.Context).execute("PlanEnvSol", "PlantSoliH", out ruta, out ext, out ret);
            Assert.Equal(0, ret);
            Assert.Equal("html", ext);
            Assert.EndsWith(".html", ruta);
            Assert.Equal("<p>hi", File.ReadAllText(ruta));
            new pparlb(db.Context).execute("PlanEnvSol", "Otro", out ruta, out ext, out ret);
            Assert.Equal(1, ret);
            Assert.Equal("", ruta);
         }
      }

      [Fact]
      public void Idunico_IsA32CharacterUniqueId( )
      {
         using ( TestDb db = new TestDb() )
         {
            string a, b;
            new idunico(db.Context).execute(out a);
            new idunico(db.Context).execute(out b);
            Assert.Matches("^[0-9a-f]{32}$", a);
            Assert.NotEqual(a, b);
         }
      }

      [Fact]
      public void AttributeLookups_ReadFunAtrVaFunAtrCoAndFunAtrib( )
      {
         // The rows are attribute 3 with table letter S, value G1 for employee 7 in FunAL 1, and
         // the description of G1. Each lookup below reads one of these rows, and an unknown code
         // gives an empty description rather than an error.
         using ( TestDb db = new TestDb(@"INSERT INTO [FunAtrib] VALUES (3,'S','Grupo supervision');
            INSERT INTO [FunAtrVa] VALUES (7,1,3,'G1');
            INSERT INTO [FunAtrCo] VALUES (3,'G1','Grupo uno');") )
         {
            int funId = 7; short funAId = 3; string valor = "";
            new pfunatrvalores(db.Context).execute(ref funId, ref funAId, ref valor);
            Assert.Equal("G1", valor);
            string des;
            new pgetatrcdes(db.Context).execute(3, "G1", out des);
            Assert.Equal("Grupo uno", des);
            new pgetatrcdes(db.Context).execute(3, "G9", out des);
            Assert.Equal("", des);
            string tabla = "S"; bool existe;
            new pexistatadicional(db.Context).execute(ref tabla, out existe);
            Assert.True(existe);
            tabla = "X";
            new pexistatadicional(db.Context).execute(ref tabla, out existe);
            Assert.False(existe);
         }
      }
   }
}

/*
 * Exercises the small lookup and helper procedures one at a time against a TestDb seeded for each
 * test. They cover parameter reads and writes, a named counter, the session's global object, ini
 * and text files, a decrypt, employee and leave lookups, the leave types offered on entry, the
 * leave limits per group and position, and the attachment check. Each test inserts its rows in SQL
 * and calls a procedure with ref or out arguments. It then asserts on those arguments, on session
 * values or on rows read back with db.Scalar. Files created under the application directory are
 * removed in finally blocks.
 */
using System;
using System.IO;
using GeneXus.Encryption;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace PlanLicencia.Tests
{
   public class LookupsTests
   {
      [Fact]
      public void ParameterReads_KeepTheValueWhenTheRowIsAbsent( )
      {
         using ( TestDb db = new TestDb(@"INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa], [ParValorNu], [ParValorFe])
            VALUES ('PLANLICEN','MODSOLICIT',0,'',0,'1753-01-01'), ('AGSMTP','host',0,'smtp.local',0,'1753-01-01'),
                   ('PLANLICEN','ANIOHABAG',0,'',0,'2026-03-01');") )
         {
            string tabla = "PLANLICEN", par = "MODSOLICIT"; short ind = 0, n = 1;
            // MODSOLICIT exists with ParValorNu 0, so n drops from 1 to 0. For the absent OTRO
            // parameter, n keeps the 1 it came in with.
            new pparln40(db.Context).execute(ref tabla, ref par, ref ind, ref n);
            Assert.Equal(0, n);
            par = "OTRO"; n = 1;
            new pparln40(db.Context).execute(ref tabla, ref par, ref ind, ref n);
            Assert.Equal(1, n);
            DateTime f = DateTime.MinValue; par = "ANIOHABAG";
            // The date read returns the seeded ParValorFe and the string read returns ParValorCa.
            // With index 1, for which no row exists, c keeps its prior value.
            new pparlf(db.Context).execute(ref tabla, ref par, ref ind, ref f);
            Assert.Equal(new DateTime(2026, 3, 1), f);
            string c = "previo"; tabla = "AGSMTP"; par = "host";
            new pparlc(db.Context).execute(ref tabla, ref par, ref ind, ref c);
            Assert.Equal("smtp.local", c);
            ind = 1; c = "previo";
            new pparlc(db.Context).execute(ref tabla, ref par, ref ind, ref c);
            Assert.Equal("previo", c);
         }
      }

      [Fact]
      public void Ppargc_InsertsThenUpdates_Pnumera9_Counts( )
      {
         using ( TestDb db = new TestDb() )
         {
            string tabla = "LICENCIAS", par = "MAXDIAS", valor = "G1|0|2"; short ind = 0;
            new ppargc(db.Context).execute(ref tabla, ref par, ref ind, ref valor);
            valor = "G1|0|3";
            // The second write has the same table, parameter and index, so it updates the row;
            // group_concat over the whole table yields a single value.
            new ppargc(db.Context).execute(ref tabla, ref par, ref ind, ref valor);
            Assert.Equal("G1|0|3", db.Scalar("SELECT group_concat([ParValorCa]) FROM [Parametr]"));
            string nombre = "FichaCorr"; int a = 0, b = 0;
            // pnumera9 keeps one counter per name. On an empty database the first call gives 1 and
            // the second gives 2.
            new pnumera9(db.Context).execute(ref nombre, ref a);
            new pnumera9(db.Context).execute(ref nombre, ref b);
            Assert.Equal(1, a);
            Assert.Equal(2, b);
         }
      }

      [Fact]
      public void GetSdtglobal_ReadsTheSessionJson( )
      {
         using ( TestDb db = new TestDb() )
         {
            SdtsdtGlobal g;
            // With no sdtGlobal in the session, the out object has its default Funid of 0. Once
            // the key holds JSON, its fields map onto the gxTpr properties.
            new get_sdtglobal(db.Context).execute(out g);
            Assert.Equal(0, g.gxTpr_Funid);
            db.Context.GetSession().Set("sdtGlobal", "{\"Funid\":7,\"Funnomape\":\"Perez, Ana\",\"Empresa\":\"ACME\"}");
            new get_sdtglobal(db.Context).execute(out g);
            Assert.Equal(7, g.gxTpr_Funid);
            Assert.Equal("Perez, Ana", g.gxTpr_Funnomape);
            Assert.Equal("ACME", g.gxTpr_Empresa);
         }
      }

      [Fact]
      public void IniFiles_TextFiles_AndTheStoredPassword( )
      {
         using ( TestDb db = new TestDb() )
         {
            string dir = new getpathapplication(db.Context).executeUdp();
            // The path ends with a separator, so callers can append a file name directly, as the
            // lines below do.
            Assert.EndsWith(Path.DirectorySeparatorChar.ToString(), dir);
            string valor; short retN;
            // retN is 1 while gente.ini is missing and 0 once the key is found. The lower-case
            // name matches a mixed-case key written with spaces around '='.
            new leegenteini(db.Context).execute("ocultafechareintegro", out valor, out retN);
            Assert.Equal(1, retN);
            File.WriteAllText(dir + "gente.ini", "[General]\r\nOcultaFechaReintegro = S\r\n");
            try
            {
               new leegenteini(db.Context).execute("ocultafechareintegro", out valor, out retN);
               Assert.Equal(0, retN);
               Assert.Equal("S", valor);
               // getinifile returns its default when the section is not in the file.
               Assert.Equal("x", new getinifile(db.Context).executeUdp("Otra", "ocultafechareintegro", "x", dir + "gente.ini"));
            }
            finally { File.Delete(dir + "gente.ini"); }
            string log = "PublicTempStorage\\AGNotificacionesLogT.txt";
            // The relative path uses a backslash, and the file is expected under the
            // PublicTempStorage folder of the application directory. Each vgrabatxt call adds one
            // line, in order.
            new vcreatxt(db.Context).execute(ref log);
            new vgrabatxt(db.Context).execute(log, "uno");
            new vgrabatxt(db.Context).execute(log, "dos");
            string creado = Path.Combine(dir, "PublicTempStorage", "AGNotificacionesLogT.txt");
            Assert.Equal(new[] { "uno", "dos" }, File.ReadAllLines(creado));
            File.Delete(creado);
            // The site key is set before both the encryption and pdecryp64 run, so the round trip
            // uses one key.
            Environment.SetEnvironmentVariable("GX_SITE_KEY", "clave de prueba");
            string texto;
            new pdecryp64(db.Context).execute(Crypto.Encrypt64("secreto", Crypto.GetSiteKey()), out texto);
            Assert.Equal("secreto", texto);
         }
      }

      [Fact]
      public void Lookups_ReadEmployeesTypesPositionsAndLeaves( )
      {
         using ( TestDb db = new TestDb(@"INSERT INTO [Funciona] ([FunId], [FunApeNom]) VALUES (7, 'Perez, Ana');
            INSERT INTO [FunCar] VALUES (5, 'Cajero');
            INSERT INTO [CargosFu] ([FunId], [FunAL], [FunCarId], [FunFecBaja]) VALUES (7, 1, 5, '2025-12-31'), (7, 2, 5, '1753-01-01'), (8, 1, 5, '2025-12-31');
            INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicFicCod]) VALUES ('LA', 'Anual', 'F01'), ('ES', 'Estudio', '');
            INSERT INTO [PlanLice] ([FunId], [FunAL], [TLicId], [PLiFecInic], [PLiEstado], [PLiAnioGoz], [PLiCantDia]) VALUES
              (7, 1, 'LA', '2026-02-01', 'LI', 2026, 12), (7, 1, 'LA', '2026-03-01', 'CO', 2026, 15), (7, 1, 'ES', '2026-04-01', 'CO', 2026, 0);") )
         {
            string s;
            new pgetfunapenom(db.Context).execute(7, out s);
            Assert.Equal("Perez, Ana", s);
            new pgettipolice(db.Context).execute("LA", out s);
            Assert.Equal("Anual", s);
            short car = 5; s = "";
            new pgetcardesc(db.Context).execute(ref car, ref s);
            Assert.Equal("Cajero", s);
            new obtenercodigofichatipolicenciains(db.Context).execute("LA", out s);
            Assert.Equal("F01", s);
            // The argument is a plan correlative. The first seeded plan row has type LA with code
            // F01; the third has type ES, whose code is empty.
            new obtenercodigofichatipolicenciaupd(db.Context).execute(3L, out s);
            Assert.Equal("", s);
            new obtenercodigofichatipolicenciaupd(db.Context).execute(1L, out s);
            Assert.Equal("F01", s);
            short dias;
            // Of the two LA rows for the year, one has 12 days in state LI and one has 15 in state
            // CO. The expected 15 is the CO row alone, not a sum. ES has 0 days.
            new getdiasmodificado(db.Context).execute(7, "LA", 2026, out dias);
            Assert.Equal(15, dias);
            new getdiasmodificado(db.Context).execute(7, "ES", 2026, out dias);
            Assert.Equal(0, dias);
            int fun = 7, otro = 8;
            // Employee 7 has a position with no real end date besides an ended one; employee 8 has
            // only an ended position.
            Assert.True(new haycargoactivo(db.Context).executeUdp(ref fun));
            Assert.False(new haycargoactivo(db.Context).executeUdp(ref otro));
            // The expected result is false on the day the second seeded leave starts and true one
            // day later.
            Assert.False(new tienelicsinliquidar(db.Context).executeUdp(7, 1, new DateTime(2026, 3, 1)));
            Assert.True(new tienelicsinliquidar(db.Context).executeUdp(7, 1, new DateTime(2026, 3, 2)));
            new geticonsvg(db.Context).execute("Adjunto", out s);
            Assert.StartsWith("<svg", s);
         }
      }

      [Fact]
      public void Cargatiplic_AnEmployeeEnteringALeaveGetsOnlyTheTypesHeMayRequest( )
      {
         using ( TestDb db = new TestDb(@"INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicReqAce]) VALUES ('LA', 'Anual', 'N'), ('AS', 'Asignada', 'S'), ('ES', 'Estudio', '');") )
         {
            GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> tipos;
            // With "N", types whose TLicReqAce is 'S' are left out, which keeps LA and ES in
            // insert order. With "S" all three come back, and an update lists AS as well.
            new cargatiplic(db.Context).execute("INS", "N", out tipos);
            Assert.Equal(new[] { "LA", "ES" }, new[] { tipos.Item(1).gxTpr_Tlicid, tipos.Item(2).gxTpr_Tlicid });
            Assert.Equal(2, tipos.Count);
            new cargatiplic(db.Context).execute("INS", "S", out tipos);
            Assert.Equal(3, tipos.Count);
            new cargatiplic(db.Context).execute("UPD", "N", out tipos);
            Assert.Equal("Asignada", tipos.Item(2).gxTpr_Tlicdes);
         }
      }

      /// <summary>
      /// Shared seed for the limit tests. Attribute 3 holds group G1 for employees 7, 8 and 9.
      /// Employees 7 and 8 hold position 5, which has a description; employee 9 holds position 6,
      /// which has none. There are two leave types, of kind LA and ES.
      /// </summary>
      const string Limites = @"INSERT INTO [FunAtrCo] VALUES (3, 'G1', 'Grupo uno');
            INSERT INTO [FunCar] VALUES (5, 'Cajero');
            INSERT INTO [CargosFu] ([FunId], [FunAL], [FunCarId]) VALUES (7, 1, 5), (8, 1, 5), (9, 1, 6);
            INSERT INTO [FunAtrVa] VALUES (7, 1, 3, 'G1'), (8, 1, 3, 'G1'), (9, 1, 3, 'G1');
            INSERT INTO [TipoLice] ([TLicId], [TLicTipo]) VALUES ('LA', 'LA'), ('ES', 'ES');";

      [Fact]
      public void Leegrabalimitesplanlicencia_WritesThenReadsBack( )
      {
         using ( TestDb db = new TestDb(Limites + "INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa]) VALUES ('LICENCIAS', 'MAXDIAS', 0, 'X|0|9');") )
         {
            GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem> sdt = new GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem>(db.Context, "SDTLimiteFunPLItem", "GenteAGv2");
            foreach ( string[] l in new[] { new[] { "G1", "5", "2" }, new[] { "", "6", "1" } } )
            {
               SdtSDTLimiteFunPL_SDTLimiteFunPLItem item = new SdtSDTLimiteFunPL_SDTLimiteFunPLItem(db.Context);
               item.gxTpr_Atrccod = l[0]; item.gxTpr_Carid = short.Parse(l[1]); item.gxTpr_Limite = short.Parse(l[2]);
               sdt.Add(item, 0);
            }
            // Mode 2 replaces the seeded value, writing one MAXDIAS row per item as
            // group|position|limit at successive indexes. An empty group gives a value starting
            // with '|'.
            new leegrabalimitesplanlicencia(db.Context).execute(2, 3, ref sdt);
            Assert.Equal("G1|5|2,|6|1", db.Scalar("SELECT group_concat([ParValorCa]) FROM (SELECT [ParValorCa] FROM [Parametr] ORDER BY [ParIndice])"));
            sdt = new GXBaseCollection<SdtSDTLimiteFunPL_SDTLimiteFunPLItem>(db.Context, "SDTLimiteFunPLItem", "GenteAGv2");
            // Mode 1 reads the rows back and fills in the group and position descriptions from
            // FunAtrCo and FunCar.
            new leegrabalimitesplanlicencia(db.Context).execute(1, 3, ref sdt);
            Assert.Equal(2, sdt.Count);
            Assert.Equal("Grupo uno", sdt.Item(1).gxTpr_Atrcdes);
            Assert.Equal("Cajero", sdt.Item(1).gxTpr_Cardesc1);
            Assert.Equal(2, sdt.Item(1).gxTpr_Limite);
            Assert.Equal(6, sdt.Item(2).gxTpr_Carid);
         }
      }

      [Fact]
      public void Ctrllimitefun_NoMoreThanTheLimitOfTheGroupAndPositionOnAnnualLeave( )
      {
         using ( TestDb db = new TestDb(Limites + @"INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa]) VALUES ('LICENCIAS', 'MAXDIAS', 0, 'G1|5|1');
            INSERT INTO [PlanLice] ([FunId], [FunAL], [TLicId], [PLiFecInic], [PLiFecFin]) VALUES (8, 1, 'LA', '2026-03-10', '2026-03-12'),
              (8, 1, 'ES', '2026-03-20', '2026-03-21'), (9, 1, 'LA', '2026-03-20', '2026-03-21');") )
         {
            short retN; string msg;
            // The limit for G1 and position 5 is one. Employee 8's annual leave already fills the
            // first day this request overlaps, so retN is 1. The message names that day and shows
            // the position right-aligned in four characters.
            new ctrllimitefun(db.Context).execute(7, 1, new DateTime(2026, 3, 5), new DateTime(2026, 3, 11), 3, out retN, out msg);
            Assert.Equal(1, retN);
            Assert.Equal("Supera la cantidad máxima de funcionarios de licencia para el día 10/03/26, grupo G1 - Grupo uno, cargo    5 - Cajero", msg);
            // This range overlaps only employee 8's ES leave and the leave of employee 9, who
            // holds position 6, so neither counts against the limit.
            new ctrllimitefun(db.Context).execute(7, 1, new DateTime(2026, 3, 13), new DateTime(2026, 3, 25), 3, out retN, out msg);
            Assert.Equal(0, retN);
            Assert.Equal("", msg);
         }
      }

      [Fact]
      public void Pverificarexisteadjuntolicencia_GivesEachCode( )
      {
         string carpeta = Path.Combine(Path.GetTempPath(), "adj_" + Guid.NewGuid().ToString("N"));
         using ( TestDb db = new TestDb() )
         {
            string ini = new getpathapplication(db.Context).executeUdp() + "filtro_adjuntos.ini";
            short cod; string msg;
            // Code 3 comes back while no RutaAdjun parameter exists, and code 1 once it names a
            // folder that is not yet created.
            new pverificarexisteadjuntolicencia(db.Context).execute(4, 7, out cod, out msg);
            Assert.Equal(3, cod);
            db.Context.CommitDataStores("");
            db.Exec("INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa]) VALUES ('Funciona', 'RutaAdjun', 0, '" + carpeta + "');");
            new pverificarexisteadjuntolicencia(db.Context).execute(4, 7, out cod, out msg);
            Assert.Equal(1, cod);
            Directory.CreateDirectory(carpeta);
            // With the folder present but no filtro_adjuntos.ini, the message reports the missing
            // upload configuration. With the ini present and no file, the code is 2.
            new pverificarexisteadjuntolicencia(db.Context).execute(4, 7, out cod, out msg);
            Assert.Equal("No existe el archivo de configuración de subida de archivos", msg);
            File.WriteAllText(ini, "extensionadjunto=pdf-png\n");
            try
            {
               new pverificarexisteadjuntolicencia(db.Context).execute(4, 7, out cod, out msg);
               Assert.Equal(2, cod);
               // A file named Adjunto_Licencia_<plan>_<employee> with an extension the ini allows
               // gives code 0. Its path is left in the session under Archivo_Adjunto_Licencia.
               File.WriteAllText(Path.Combine(carpeta, "Adjunto_Licencia_4_7.png"), "x");
               new pverificarexisteadjuntolicencia(db.Context).execute(4, 7, out cod, out msg);
               Assert.Equal(0, cod);
               Assert.Equal(Path.Combine(carpeta, "Adjunto_Licencia_4_7.png"), GxPath.Local(db.Context.GetSession().Get("Archivo_Adjunto_Licencia")));
            }
            finally { File.Delete(ini); Directory.Delete(carpeta, true); }
         }
      }
   }
}

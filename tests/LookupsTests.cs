using System;
using System.IO;
using GeneXus.Encryption;
using GeneXus.Programs;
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
            new pparln40(db.Context).execute(ref tabla, ref par, ref ind, ref n);
            Assert.Equal(0, n);
            par = "OTRO"; n = 1;
            new pparln40(db.Context).execute(ref tabla, ref par, ref ind, ref n);
            Assert.Equal(1, n);
            DateTime f = DateTime.MinValue; par = "ANIOHABAG";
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
            new ppargc(db.Context).execute(ref tabla, ref par, ref ind, ref valor);
            Assert.Equal("G1|0|3", db.Scalar("SELECT group_concat([ParValorCa]) FROM [Parametr]"));
            string nombre = "FichaCorr"; int a = 0, b = 0;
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
            Assert.EndsWith(Path.DirectorySeparatorChar.ToString(), dir);
            string valor; short retN;
            new leegenteini(db.Context).execute("ocultafechareintegro", out valor, out retN);
            Assert.Equal(1, retN);
            File.WriteAllText(dir + "gente.ini", "[General]\r\nOcultaFechaReintegro = S\r\n");
            try
            {
               new leegenteini(db.Context).execute("ocultafechareintegro", out valor, out retN);
               Assert.Equal(0, retN);
               Assert.Equal("S", valor);
               Assert.Equal("x", new getinifile(db.Context).executeUdp("Otra", "ocultafechareintegro", "x", dir + "gente.ini"));
            }
            finally { File.Delete(dir + "gente.ini"); }
            string log = "PublicTempStorage\\AGNotificacionesLogT.txt";
            new vcreatxt(db.Context).execute(ref log);
            new vgrabatxt(db.Context).execute(log, "uno");
            new vgrabatxt(db.Context).execute(log, "dos");
            string creado = Path.Combine(dir, "PublicTempStorage", "AGNotificacionesLogT.txt");
            Assert.Equal(new[] { "uno", "dos" }, File.ReadAllLines(creado));
            File.Delete(creado);
            Environment.SetEnvironmentVariable("GX_SITE_KEY", "clave de prueba");
            string texto;
            new pdecryp64(db.Context).execute(Crypto.Encrypt64("secreto", Crypto.GetSiteKey()), out texto);
            Assert.Equal("secreto", texto);
         }
      }
   }
}

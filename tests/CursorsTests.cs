/*
 * Drives the PlanLice cursors of tplanlicencia__default through a DataStoreProvider on a seeded
 * TestDb. The test inserts two rows, reads one directly and through a join, steps to the next and
 * previous key, updates, deletes and then lists. Each cursor number writes its output into the
 * buffer at the same index of b, so every read is checked as b[cursor][column][0] right after
 * execute or readNext. getStatus gives 0 for a row found and 101 where the test expects none.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Xunit;

namespace PlanLicencia.Tests
{
   public class CursorsTests
   {
      /* One buffer per letter, typed as tplanlicencia.initialize() types them:
         i int, s short, l long, b bool, t string, d DateTime. */
      static Object[] Buf( string types )
      {
         // Each buffer is a one-element array, so the provider can write the column into slot 0.
         // Any letter other than the five listed gives a DateTime buffer.
         Object[] buf = new Object[types.Length];
         for ( int k = 0; k < types.Length; k++ )
         {
            switch ( types[k] )
            {
               case 'i': buf[k] = new int[1]; break;
               case 's': buf[k] = new short[1]; break;
               case 'l': buf[k] = new long[1]; break;
               case 'b': buf[k] = new bool[] {false}; break;
               case 't': buf[k] = new string[] {""}; break;
               default: buf[k] = new DateTime[] {DateTime.MinValue}; break;
            }
         }
         return buf;
      }

      static Object[] Row( string estado, string obs )
      {
         // Fourteen pairs in the order cursor 11 takes them, each value preceded by false. Only
         // the state and the observation vary between calls.
         return new Object[] {false, 1, false, (short)1, false, estado, false, "N", false, (short)20, false, new DateTime(2026, 12, 10, 16, 45, 0),
            false, (short)2026, false, 5, false, new DateTime(2026, 12, 14), false, new DateTime(2026, 12, 18), false, new DateTime(2026, 12, 21),
            false, obs, false, "", false, "LA"};
      }

      [Fact]
      public void PlanLice_InsertReadNavigateUpdateDelete( )
      {
         using ( TestDb db = new TestDb("INSERT INTO [Funciona] ([FunId],[FunApeNom],[FunNom1],[FunNom2],[FunApe1],[FunApe2]) VALUES (1,'Pérez, Ana','Ana','','Pérez','');" +
            "INSERT INTO [CargosFu] VALUES (1,1,3,'2020-03-01','1753-01-01');INSERT INTO [FunCar] VALUES (3,'Analista');" +
            "INSERT INTO [TipoLice]([TLicId],[TLicDes],[TLicTipo],[TLicFecFin]) VALUES ('LA','Licencia anual','LA','H');") )
         {
            string plice = "ibsbltbtbsbdbsbibdbdbdbtbtbtb", tlice = "bbtbtbtbsbtbbbdbdbsbsb";
            Object[] empty = new Object[0];
            // Cursors 12 and 13, the update and the delete, get empty buffers. The rest are laid
            // out letter by letter for the columns each cursor yields.
            Object[][] b = new Object[][] {
               Buf(plice), Buf(plice), Buf("ttbtbtbtb"), Buf("dbdbsb"), Buf(tlice), Buf("tb"),
               Buf("tibsbltbtbsbdbsbtbdbdbbbtbtbtbsbtbbbdbdbsbibdbdbdbtbtbtbtbtbtbtbsbsb"), Buf(tlice), Buf("l"),
               Buf("ibsbl"), Buf("ibsbl"), Buf("l"), empty, empty, Buf(tlice), Buf("l")};
            DataStoreProvider pr = new DataStoreProvider(db.Context, new tplanlicencia__default(), b);

            pr.execute(11, Row("SO", "primera"));
            // Cursor 11 leaves the generated key in b[11]. The second insert must get the next
            // value, and the navigation checks below rely on that.
            long id1 = ((long[])b[11][0])[0];
            pr.execute(11, Row("SO", "segunda"));
            long id2 = ((long[])b[11][0])[0];
            Assert.True(id1 > 0);
            Assert.Equal(id1 + 1, id2);

            pr.execute(1, new Object[] {id1});
            Assert.Equal(0, pr.getStatus(1));
            Assert.Equal(1, ((int[])b[1][0])[0]);
            Assert.Equal(new DateTime(2026, 12, 10, 16, 45, 0), ((DateTime[])b[1][11])[0]);
            Assert.Equal(new DateTime(2026, 12, 14), ((DateTime[])b[1][17])[0]);
            Assert.Equal("primera", ((string[])b[1][23])[0]);
            Assert.Equal("LA", ((string[])b[1][27])[0]);

            // The joined read takes FunId and FunAL as flag-value pairs, then the key. It fills
            // employee, position, type and plan columns from the seeded tables.
            pr.execute(6, new Object[] {false, 1, false, (short)1, id1});
            Assert.Equal("Pérez, Ana", ((string[])b[6][0])[0]);
            Assert.Equal("Analista", ((string[])b[6][16])[0]);
            Assert.Equal(new DateTime(2020, 3, 1), ((DateTime[])b[6][18])[0]);
            Assert.Equal("Licencia anual", ((string[])b[6][24])[0]);
            Assert.Equal("H", ((string[])b[6][32])[0]);
            Assert.Equal(5, ((int[])b[6][42])[0]);
            Assert.Equal((short)3, ((short[])b[6][64])[0]);

            // Cursor 9 yields the next key after the given one and cursor 10 the previous one.
            // Asking for the key before the first one gives status 101.
            pr.execute(9, new Object[] {id1, false, 1, false, (short)1});
            Assert.Equal(id2, ((long[])b[9][4])[0]);
            pr.execute(10, new Object[] {id2, false, 1, false, (short)1});
            Assert.Equal(id1, ((long[])b[10][4])[0]);
            pr.execute(10, new Object[] {id1, false, 1, false, (short)1});
            Assert.Equal(101, pr.getStatus(10));

            Object[] upd = Row("CO", "corregida");
            // The update takes the same pairs as the insert, with the key appended last.
            Array.Resize(ref upd, upd.Length + 1);
            upd[upd.Length - 1] = id1;
            pr.execute(12, upd);
            pr.execute(0, new Object[] {id1});
            Assert.Equal("CO", ((string[])b[0][5])[0]);
            Assert.Equal("corregida", ((string[])b[0][23])[0]);

            // After the delete, reading the key gives 101, and the list for the employee holds
            // only the second row.
            pr.execute(13, new Object[] {id1});
            pr.execute(8, new Object[] {id1});
            Assert.Equal(101, pr.getStatus(8));
            pr.execute(15, new Object[] {false, 1, false, (short)1});
            Assert.Equal(id2, ((long[])b[15][0])[0]);
            pr.readNext(15);
            Assert.Equal(101, pr.getStatus(15));
         }
      }
   }
}

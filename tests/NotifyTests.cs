using System;
using GeneXus.Programs;
using Xunit;

namespace PlanLicencia.Tests
{
   /* What follows a saved leave: the audit, the supervisors' mail, the attachment and the schedule. */
   public class NotifyTests
   {
      [Fact]
      public void Schedule_InsertSetsEachDayUpdateMovesThemDeleteRemovesThem( )
      {
         using ( TestDb db = new TestDb(@"INSERT INTO [HorMarca] VALUES (5, 8, 12, 13, 17, 0.5);
            INSERT INTO [Cronogra] ([CroFecha],[CroFunId],[CroNroJorn],[CroGHId],[HMId],[CroHIng1],[CroCCId]) VALUES ('2026-03-10',7,1,'G1',1,9,'CC1');") )
         {
            DateTime ini = new DateTime(2026, 3, 9), fin = new DateTime(2026, 3, 11);
            new actualizarhorariocronogramafuncionario(db.Context).execute("INS", 40, 7, ini, fin, 5);
            Assert.Equal(3L, db.Scalar("SELECT COUNT(*) FROM [Cronogra] WHERE [CroFunId]=7 AND [HMId]=5 AND [CroHIng1]=8 AND [CroHSal2]=17 AND [CroHsExtra]=0.5 AND [CroPLiCorr]=40"));
            Assert.Equal("CC1", db.Scalar("SELECT [CroCCId] FROM [Cronogra] WHERE [CroFecha]='2026-03-10' AND [CroGHId]='G1'"));
            new actualizarhorariocronogramafuncionario(db.Context).execute("UPD", 40, 7, fin, fin.AddDays(1), 5);
            Assert.Equal("2026-03-11,2026-03-12", db.Scalar("SELECT group_concat([CroFecha]) FROM (SELECT [CroFecha] FROM [Cronogra] WHERE [CroPLiCorr]=40 ORDER BY 1)"));
            new actualizarhorariocronogramafuncionario(db.Context).execute("DLT", 40, 7, fin, fin.AddDays(1), 5);
            Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM [Cronogra]"));
         }
      }
   }
}

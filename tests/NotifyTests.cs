/*
 * Seeds rows in SQL, calls the procedures that run once a leave is stored, and checks their
 * effects. It covers schedule rows set, moved and removed, audit text split into numbered lines,
 * the stored file with its employee-file rows, and mail to supervisors. The mail test replays the
 * notification loop step by step: it reads the SMTP host, sender and port from parameters pointing
 * at SmtpSink, filters supervisors, fills the template and sends to each address. SmtpSink listens
 * on loopback on a background thread and queues the recorded text of each connection, which the
 * test takes with Next and decodes with Body.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GeneXus.Programs;
using GeneXus.Utils;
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
            // Inserting for a three-day range writes one row per day for the employee, with the
            // hours and extra time of HorMarca 5 and the plan correlative. The seeded day already
            // in Cronogra keeps its cost center.
            new actualizarhorariocronogramafuncionario(db.Context).execute("INS", 40, 7, ini, fin, 5);
            Assert.Equal(3L, db.Scalar("SELECT COUNT(*) FROM [Cronogra] WHERE [CroFunId]=7 AND [HMId]=5 AND [CroHIng1]=8 AND [CroHSal2]=17 AND [CroHsExtra]=0.5 AND [CroPLiCorr]=40"));
            Assert.Equal("CC1", db.Scalar("SELECT [CroCCId] FROM [Cronogra] WHERE [CroFecha]='2026-03-10' AND [CroGHId]='G1'"));
            // Updating with a new range leaves rows for exactly the new days. Deleting then clears
            // the table, the seeded day's row included.
            new actualizarhorariocronogramafuncionario(db.Context).execute("UPD", 40, 7, fin, fin.AddDays(1), 5);
            Assert.Equal("2026-03-11,2026-03-12", db.Scalar("SELECT group_concat([CroFecha]) FROM (SELECT [CroFecha] FROM [Cronogra] WHERE [CroPLiCorr]=40 ORDER BY 1)"));
            new actualizarhorariocronogramafuncionario(db.Context).execute("DLT", 40, 7, fin, fin.AddDays(1), 5);
            Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM [Cronogra]"));
         }
      }
   
      [Fact]
      public void Audit_WritesOneRowPerLineOf200UnderTheNextCorrelative( )
      {
         using ( TestDb db = new TestDb("INSERT INTO [Auditori] ([AudCorrela],[AudLinea],[AudDescrip]) VALUES (41,1,'anterior');") )
         {
            string texto = "";
            // 45 words of nine characters make 405, and 'fin' plus 42 x's bring the text to 450.
            // That needs three lines of at most 200.
            for ( int i = 0; i < 45; i++ ) texto += "palabra" + (i % 10) + " ";
            texto = texto + "fin" + new string('x', 447 - texto.Length);
            Assert.Equal(450, texto.Length);
            short tarea = 14;
            int funId = 7;
            new paudit2(db.Context).execute(ref tarea, ref funId, ref texto);
            // The new rows take correlative 42, one above the seeded 41. Joining them with single
            // spaces rebuilds the text, so the breaks fall on spaces and those spaces are not
            // stored.
            Assert.Equal(3L, db.Scalar("SELECT COUNT(*) FROM [Auditori] WHERE [AudCorrela]=42 AND [TarCodigo]=14 AND [AudFunId]=7 AND [AudFecha]=date('now','localtime') AND length([AudDescrip]) <= 200"));
            Assert.Equal(texto, db.Scalar("SELECT group_concat([AudDescrip], ' ') FROM (SELECT [AudDescrip] FROM [Auditori] WHERE [AudCorrela]=42 ORDER BY [AudLinea])"));
         }
      }

      [Fact]
      public void Attachment_StoresTheChosenFileAndRecordsItInTheEmployeesFileRefusesAnExtensionNotAllowed( )
      {
         string carpeta = Path.Combine(Path.GetTempPath(), "adj_" + Guid.NewGuid().ToString("N"));
         Directory.CreateDirectory(carpeta);
         using ( TestDb db = new TestDb(@"INSERT INTO [Parametr] ([ParTabla],[ParParamet],[ParIndice],[ParValorCa]) VALUES ('Funciona','RutaAdjun',0,'" + carpeta + @"');
            INSERT INTO [TipoLice] ([TLicId],[TLicFicCod]) VALUES ('EST','EST');
            INSERT INTO [PlanLice] ([PLiCorrel],[FunId],[FunAL],[TLicId]) VALUES (40,7,1,'EST');") )
         {
            string ini = new getpathapplication(db.Context).executeUdp() + "filtro_adjuntos.ini";
            File.WriteAllText(ini, "extensionadjunto=pdf-png\n");
            try
            {
               short error;
               string mensaje;
               File.WriteAllText(Path.Combine(carpeta, "informe.PDF"), "%PDF");
               db.Context.GetSession().Set("Archivo_Licencia_A_Guardar", Path.Combine(carpeta, "informe.PDF"));
               // The file named in the session is stored as Adjunto_Licencia_<plan>_<employee>
               // with a lower-case extension, and the session value is cleared. A Ficha row with
               // the type's TLicFicCod and today's date is written, plus a Ficha1 row with the
               // size in bytes, 4 for "%PDF".
               new pguardaradjuntolicencia(db.Context).execute(40, 7, out error, out mensaje);
               Assert.Equal(0, error);
               Assert.Equal("%PDF", File.ReadAllText(Path.Combine(carpeta, "Adjunto_Licencia_40_7.pdf")));
               Assert.Equal("", db.Context.GetSession().Get("Archivo_Licencia_A_Guardar"));
               Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM [Ficha] WHERE [FunId]=7 AND [FicPLiCorr]=40 AND [FicCod]='EST' AND [FicAdjunto]='Adjunto_Licencia_40_7.pdf' AND [FicFec]=date('now','localtime')"));
               Assert.Equal(4L, db.Scalar("SELECT [FicDocSize] FROM [Ficha1] WHERE [FunId]=7 AND [FicCorrAdj]=1 AND [FicDocAdju]='Adjunto_Licencia_40_7.pdf'"));

               File.WriteAllText(Path.Combine(carpeta, "foto.png"), "PNG!!");
               db.Context.GetSession().Set("Archivo_Licencia_A_Guardar", Path.Combine(carpeta, "foto.png"));
               // A second save for the same plan replaces the earlier file and updates the same
               // Ficha1 row, now 5 bytes, rather than adding one.
               new pguardaradjuntolicencia(db.Context).execute(40, 7, out error, out mensaje);
               Assert.False(File.Exists(Path.Combine(carpeta, "Adjunto_Licencia_40_7.pdf")));
               Assert.Equal("Adjunto_Licencia_40_7.png|5", db.Scalar("SELECT f.[FicAdjunto] || '|' || a.[FicDocSize] FROM [Ficha] f JOIN [Ficha1] a ON a.[FunId]=f.[FunId] AND a.[FicCorrel]=f.[FicCorrel]"));
               Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM [Ficha1]"));

               db.Context.GetSession().Set("Archivo_Licencia_A_Guardar", Path.Combine(carpeta, "programa.exe"));
               // An extension outside the ini's list gives error 1 and an audit row for task 27
               // holding the plan id and the message.
               new pguardaradjuntolicencia(db.Context).execute(40, 7, out error, out mensaje);
               Assert.Equal(1, error);
               Assert.Equal("Tipo de archivo no permitido", mensaje);
               Assert.Equal("Error en adjunto de licencia Id 40. Tipo de archivo no permitido", db.Scalar("SELECT [AudDescrip] FROM [Auditori] WHERE [TarCodigo]=27"));

               /* a name without a dot has no allowed extension */
               db.Context.GetSession().Set("Archivo_Licencia_A_Guardar", Path.Combine(carpeta, "programa"));
               // Runs on a task so the assertion can require the call to finish within 30 seconds.
               Assert.True(System.Threading.Tasks.Task.Run(() => new pguardaradjuntolicencia(db.Context).execute(40, 7, out error, out mensaje)).Wait(30000));
               Assert.Equal("Tipo de archivo no permitido", mensaje);
            }
            finally { File.Delete(ini); Directory.Delete(carpeta, true); }
         }
      }

      /* E123I2's loop with S132/S152 as the transaction runs them, the AGSMTP rows pointing at a sink of the test. */
      [Fact]
      public void Notification_MailsTheTemplateToEachAddressOfTheGroupsSupervisorsWhoTakeIt( )
      {
         // Supervisor 20 of G1 has two addresses, supervisor 21 has its flag at 0, and supervisor
         // 22 belongs to G2. The port parameter carries the sink's port.
         using ( SmtpSink sink = new SmtpSink() )
         using ( TestDb db = new TestDb(@"INSERT INTO [FunAtrVa] VALUES (7,1,3,'G1');
            INSERT INTO [FunAtrSu] VALUES (3,'G1',20,1), (3,'G1',21,0), (3,'G2',22,1);
            INSERT INTO [Funciona] ([FunId],[FunApeNom],[FunEmail]) VALUES (20,'Perez, Ana','ana@x.org; ana.p@x.org'), (21,'Rey, Luis','luis@x.org'), (22,'Sosa, Eva','eva@x.org');
            INSERT INTO [Parametr] ([ParTabla],[ParParamet],[ParIndice],[ParValorCa],[ParValorNu]) VALUES ('AGSMTP','host',0,'127.0.0.1',0), ('AGSMTP','direccion',0,'rrhh@x.org',0), ('AGSMTP','PUERTOSMTP',0,''," + sink.Port + @");
            INSERT INTO [Parametr] ([ParTabla],[ParParamet],[ParIndice],[ParValorCa],[ParBinario]) VALUES ('PlanEnvSol','PlantSoliH',0,'html',CAST('<p>Estimado/a [SUPNOM]</p>' || char(10) || char(10) || '<p>[NOMFUN] pide [TIPLIC] del [FCHINI]</p>' AS BLOB));") )
         {
            string supA, tabla = "AGSMTP", host = "", direccion = "", parametro = "host", archivo, ext;
            short indice = 0, puerto = 0, ret, error;
            new pparlc(db.Context).execute(ref tabla, ref parametro, ref indice, ref host);
            parametro = "direccion";
            new pparlc(db.Context).execute(ref tabla, ref parametro, ref indice, ref direccion);
            parametro = "PUERTOSMTP";
            new pparln40(db.Context).execute(ref tabla, ref parametro, ref indice, ref puerto);
            GxSimpleCollection<long> supervisores;
            GxSimpleCollection<string> correos;
            // getsupafunc gives employee 7's value for attribute 3, and getsupfunid lists the
            // supervisors of that group, 20 and 21.
            new getsupafunc(db.Context).execute(7, 3, out supA);
            new getsupfunid(db.Context).execute(supA, 3, out supervisores);
            Assert.Equal(2, supervisores.Count);
            for ( int s = 1; s <= supervisores.Count; s++ )
            {
               bool permite;
               // Only supervisor 20 passes, so both messages go to that supervisor's two
               // addresses.
               new checkpermitenotificaciones(db.Context).execute((int)supervisores.GetNumeric(s), 3, supA, out permite);
               if ( !permite ) continue;
               // pparlb writes the binary template to a file and returns its path in archivo.
               // Blank lines are skipped, so the expected body has none.
               new pparlb(db.Context).execute("PlanEnvSol", "PlantSoliH", out archivo, out ext, out ret);
               string[] pal = { "SUPNOM", "NOMFUN", "TIPLIC", "FCHINI", "" }, val = { "Perez, Ana", "Gomez, Juan", "LICENCIA ANUAL", "09/03/26", "" }, id = { "I", "I", "I", "I", "" };
               string html = "";
               foreach ( string l in File.ReadAllLines(archivo) )
               {
                  string linea = l;
                  if ( linea == "" ) continue;
                  // Each bracketed key named in pal is replaced by the value at the same index of
                  // val.
                  new psusticlaves(db.Context).execute(ref linea, ref pal, ref val, ref id);
                  html += linea + "\r\n";
               }
               new getfunemail(db.Context).execute((int)supervisores.GetNumeric(s), out correos);
               for ( int c = 1; c <= correos.Count; c++ )
                  new enviarcorreo(db.Context).executeSubmit("Plan de licencias", correos.GetString(c), direccion, "", "", host, 0, "Solicitud de Licencia", "", html, puerto, 0, out error);
            }
            // Arrival order is not fixed, so the two messages are sorted; a dot before the '@'
            // sorts ahead of '@'. A short wait for a third message must find none.
            string[] llegados = { sink.Next(10000), sink.Next(10000) };
            Assert.Null(sink.Next(500));
            Array.Sort(llegados);
            Assert.StartsWith("RCPT TO:<ana.p@x.org>", llegados[0]);
            Assert.StartsWith("RCPT TO:<ana@x.org>", llegados[1]);
            Assert.Contains("From: \"Plan de licencias\" <rrhh@x.org>", llegados[1]);
            Assert.Contains("Content-Type: text/html", llegados[1]);
            Assert.Equal("<p>Estimado/a Perez, Ana</p>\r\n<p>Gomez, Juan pide LICENCIA ANUAL del 09/03/26</p>\r\n", SmtpSink.Body(llegados[1]));

            // With an empty HTML argument, the text argument is sent as text/plain.
            new enviarcorreo(db.Context).execute("", "luis@x.org", direccion, "", "", host, 0, "Asunto", "Texto llano", "", puerto, 0, out error);
            string llano = sink.Next(10000);
            Assert.Equal(0, error);
            Assert.Contains("Content-Type: text/plain", llano);
            Assert.Equal("Texto llano", SmtpSink.Body(llano));
            sink.Dispose();
            // After the sink stops, the send cannot connect and error comes back non-zero.
            new enviarcorreo(db.Context).execute("", "luis@x.org", direccion, "", "", host, 0, "Asunto", "Texto", "", puerto, 0, out error);
            Assert.NotEqual(0, error);
         }
      }
   }

   /* A one-host SMTP receiver on 127.0.0.1: keeps each message (its RCPT lines, headers and body) as it arrives. */
   public class SmtpSink : IDisposable
   {
      readonly TcpListener listener;
      /// <summary>
      /// Filled by the serving thread with one entry per connection, and drained by Next.
      /// </summary>
      readonly BlockingCollection<string> messages = new BlockingCollection<string>();
      public readonly int Port;

      /* A free port of four digits at most: PUERTOSMTP is N(4,0). */
      public SmtpSink( )
      {
         // Tries ports upward from 2525 until Start succeeds, keeping the last listener created.
         for ( Port = 2525; ; Port++ )
         {
            listener = new TcpListener(IPAddress.Loopback, Port);
            try { listener.Start(); break; } catch ( SocketException ) { }
         }
         // Runs in the background so the thread does not keep the test process alive.
         new Thread(Serve) { IsBackground = true }.Start();
      }

      public string Next( int milliseconds )
      {
         string m;
         // Returns null when nothing arrives within the wait.
         return messages.TryTake(out m, milliseconds) ? m : null;
      }

      /* The message's body, decoded when it came in Base64. */
      public static string Body( string message )
      {
         // Headers end at the first empty line. The body is the rest, trimmed, and decoded from
         // UTF-8 Base64 when the headers say so.
         int start = message.IndexOf("\n\n") + 2;
         string body = message.Substring(start).Trim();
         return message.Contains("Content-Transfer-Encoding: base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(body)) : body;
      }

      /// <summary>
      /// Serves one connection at a time, answering 250 to every command except DATA and QUIT. It
      /// keeps the RCPT lines and every DATA line up to the lone dot.
      /// </summary>
      void Serve( )
      {
         while ( true )
         {
            TcpClient c;
            // Stop makes the accept throw, which ends the thread.
            try { c = listener.AcceptTcpClient(); } catch ( Exception ) { return; } /* stopped */
            try
            {
               StreamReader r = new StreamReader(c.GetStream(), Encoding.ASCII);
               StreamWriter w = new StreamWriter(c.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
               StringBuilder msg = new StringBuilder();
               w.WriteLine("220 sink");
               string line;
               while ( (line = r.ReadLine()) != null )
               {
                  string cmd = line.ToUpperInvariant();
                  if ( cmd == "DATA" )
                  {
                     w.WriteLine("354 end with .");
                     while ( (line = r.ReadLine()) != null && line != "." ) msg.AppendLine(line);
                     w.WriteLine("250 ok");
                  }
                  else if ( cmd == "QUIT" ) { w.WriteLine("221 bye"); break; }
                  else
                  {
                     if ( cmd.StartsWith("RCPT") ) msg.AppendLine(line);
                     w.WriteLine("250 ok");
                  }
               }
               // Everything recorded on one connection becomes a single entry, so messages sent
               // over one connection arrive together.
               if ( msg.Length > 0 ) messages.Add(msg.ToString());
            }
            catch ( IOException ) { }
            finally { c.Close(); }
         }
      }

      public void Dispose( ) { listener.Stop(); }
   }
}

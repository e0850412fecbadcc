/*
 * Runs the site for real and inspects the pages it serves. WebSite is a class fixture, so xUnit
 * makes one per test class, and WebTests and TrnTests each get their own servers and database.
 * This keeps leave 7 at its sample values here. WebTests opens the entry page as employee or
 * supervisor in each mode and reads fields, selects and markers out of the HTML with regular
 * expressions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace PlanLicencia.Tests
{
   /* The program served as start.sh serves it (fastcgi-mono-server4 behind nginx), on free ports, with its own
      database made from db/schema.sql and db/sample.sql plus the leaves the tests open. Stops what it started. */
   public class WebSite : IDisposable
   {
      public readonly TestDb Db;
      public readonly string Url;
      readonly string run;
      readonly Process fastcgi, nginx;

      public WebSite( )
      {
         string root = TestDb.Root;
         // Leave 7 is placed in the current year so that it belongs to the year the forms are
         // opened with.
         Db = new TestDb(File.ReadAllText(Path.Combine(root, "db", "sample.sql")) +
            "INSERT INTO [PlanLice] ([PLiCorrel],[FunId],[FunAL],[TLicId],[PLiDias],[PLiFecInic],[PLiFecFin],[PLiFecRein],[PLiEstado],[PLiAceptad],[PLiAnioGoz],[PLiObsFun],[PLiObsSupe]) " +
            "VALUES (7,1001,1,'MAT',3,'" + DateTime.Today.Year + "-11-03','" + DateTime.Today.Year + "-11-05','" + DateTime.Today.Year + "-11-06','SO','N'," + DateTime.Today.Year + ",'Casamiento','');");
         run = Path.Combine(Path.GetTempPath(), "plweb_" + Guid.NewGuid().ToString("N"));
         Directory.CreateDirectory(run);
         int port = FreePort(), fcgiPort = FreePort();
         // The template gets the two ports, the web folder and the run folder filled in, and nginx
         // then uses the run folder as its prefix.
         File.WriteAllText(Path.Combine(run, "nginx.conf"), File.ReadAllText(Path.Combine(root, "db", "nginx.conf"))
            .Replace("@PORT@", port.ToString()).Replace("@FCGI_PORT@", fcgiPort.ToString()).Replace("@ROOT@", Path.Combine(root, "web")).Replace("@RUN@", run));
         fastcgi = Start("fastcgi-mono-server4", "/applications=/:" + Path.Combine(root, "web") + " /socket=tcp:127.0.0.1:" + fcgiPort);
         nginx = Start("nginx", "-c " + Path.Combine(run, "nginx.conf") + " -p " + run);
         Url = "http://127.0.0.1:" + port + "/";
         // Waits up to 120 × 500 ms, one minute. If the site never answers, the constructor
         // returns anyway and the tests fail on their own requests.
         for ( int i = 0; i < 120 && !Answers(); i++ ) System.Threading.Thread.Sleep(500);
      }

      Process Start( string file, string args )
      {
         // Output is redirected and drained by empty handlers so that a full pipe never blocks a
         // server. Each child gets this site's database through GX_DATABASE_FILE.
         ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
         info.EnvironmentVariables["GX_DATABASE_FILE"] = Db.File;
         Process p = Process.Start(info);
         p.OutputDataReceived += ( s, e ) => { };
         p.ErrorDataReceived += ( s, e ) => { };
         p.BeginOutputReadLine();
         p.BeginErrorReadLine();
         return p;
      }

      bool Answers( )
      {
         // Any status below 500 counts as serving, a 403 included. A failed connection surfaces
         // from Result as an AggregateException.
         try { using ( HttpClient c = new HttpClient() ) return (int)c.GetAsync(Url + "inicio.aspx").Result.StatusCode < 500; }
         catch ( AggregateException ) { return false; }
      }

      static int FreePort( )
      {
         // Port 0 lets the system choose a free port, which is read and then released for a server
         // to take.
         TcpListener l = new TcpListener(IPAddress.Loopback, 0);
         l.Start();
         int port = ((IPEndPoint)l.LocalEndpoint).Port;
         l.Stop();
         return port;
      }

      /* A browser: it keeps its cookies and follows redirects. */
      public HttpClient Browser( )
      {
         // A new cookie container per call gives each browser its own session.
         return new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true }) { BaseAddress = new Uri(Url) };
      }

      public void Dispose( )
      {
         // nginx stops first, then the FastCGI server. Each gets SIGTERM and up to 10 seconds to
         // exit before Kill. An InvalidOperationException from a process already gone is ignored.
         foreach ( Process p in new[] { nginx, fastcgi } )
         {
            try { Process.Start("kill", "-TERM " + p.Id).WaitForExit(); p.WaitForExit(10000); if ( !p.HasExited ) p.Kill(); }
            catch ( InvalidOperationException ) { }
         }
         Db.Dispose();
         try { Directory.Delete(run, true); } catch ( IOException ) { }
      }
   }

   public class WebTests : IClassFixture<WebSite>
   {
      readonly WebSite site;
      static readonly int Year = DateTime.Today.Year;

      public WebTests( WebSite site ) { this.site = site; }

      static string Start( int usuario, string mode, long correl, string supervisa )
      {
         // The type is LA for a new leave and empty for an existing one, so the form shows the
         // leave's own type.
         return "inicio.aspx?usuario=" + usuario + "&nombre=Usuario&empresa=ACME&FunId=1001&FunAL=1&PLiCorrel=" + correl +
                "&TLicId=" + (correl == 0 ? "LA" : "") + "&PLiDias=0&anio=" + Year + "&Mode=" + mode + "&fechaCierre=&supervisa=" + supervisa;
      }

      static string Open( HttpClient browser, string address, out HttpResponseMessage response )
      {
         // The response is also handed back, for its status and for the address reached after
         // redirects.
         response = browser.GetAsync(address).Result;
         return response.Content.ReadAsStringAsync().Result;
      }

      internal static string Value( string html, string name )
      {
         // The name must come before the value inside the tag. Null means there is no such input,
         // as opposed to an empty value.
         Match m = Regex.Match(html, "<input[^>]*name=\"" + name + "\"[^>]*value=\"([^\"]*)\"");
         return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
      }

      static string Selected( string html, string name )
      {
         // Returns value|text of the selected option, or null when nothing is selected.
         Match m = Regex.Match(html, "<select id=\"" + name + "\"[^>]*>.*?<option value=\"([^\"]*)\" selected>([^<]*)<", RegexOptions.Singleline);
         return m.Success ? m.Groups[1].Value + "|" + m.Groups[2].Value : null;
      }

      [Fact]
      public void Employee_OpensTheRequestForm( )
      {
         HttpResponseMessage r;
         string html = Open(site.Browser(), Start(1001, "INS", 0, "N"), out r);
         Assert.Equal(HttpStatusCode.OK, r.StatusCode);
         // inicio.aspx redirects to the form page.
         Assert.StartsWith("/tplanlicencia.aspx?", r.RequestMessage.RequestUri.PathAndQuery);
         Assert.Equal("Pérez, Ana", Value(html, "FUNAPENOM"));
         Assert.Equal("Administrativo", Value(html, "FUNCARDESC"));
         Assert.Contains(">Licencia anual<", html);
         Assert.Contains(">Licencia por estudio<", html);
         Assert.Equal("LA|Licencia anual", Selected(html, "TLICID"));
         Assert.Equal("20", Value(html, "vDIASGENERADOS"));
         Assert.Equal("0", Value(html, "vDIASFALTANTES"));
         Assert.Equal("SO|Solicitud", Selected(html, "PLIESTADO"));
         // The state select is disabled for the employee, so Confirm would not send it.
         Assert.Contains("<select id=\"PLIESTADO\" disabled", html);
         Assert.Contains("value=\"EENTER.\"", html);
         Assert.NotNull(Value(html, "hsh"));
      }

      [Fact]
      public void ExistingLeave_OpensInUpdateDisplayAndDelete( )
      {
         HttpResponseMessage r;
         string upd = Open(site.Browser(), Start(1001, "UPD", 7, "N"), out r);
         Assert.Equal(HttpStatusCode.OK, r.StatusCode);
         // Dates show as dd/MM/yy, with the last two digits of the year.
         Assert.Equal("03/11/" + (Year % 100).ToString("00"), Value(upd, "PLIFECINIC"));
         Assert.Equal("05/11/" + (Year % 100).ToString("00"), Value(upd, "PLIFECFIN"));
         Assert.Equal("3", Value(upd, "PLIDIAS"));
         Assert.Contains("Casamiento", upd);
         Assert.Equal("MAT|Licencia por matrimonio", Selected(upd, "TLICID"));
         // In update mode the type is fixed. Display mode has no enter button and read-only dates.
         // Delete mode keeps the button but also makes the dates read-only.
         Assert.Contains("<select id=\"TLICID\" disabled", upd);
         Assert.Contains("value=\"EENTER.\"", upd);

         string dsp = Open(site.Browser(), Start(1001, "DSP", 7, "N"), out r);
         Assert.Equal("03/11/" + (Year % 100).ToString("00"), Value(dsp, "PLIFECINIC"));
         Assert.DoesNotContain("value=\"EENTER.\"", dsp);
         Assert.Matches("name=\"PLIFECINIC\"[^>]*readonly", dsp);

         string dlt = Open(site.Browser(), Start(1001, "DLT", 7, "N"), out r);
         Assert.Equal("3", Value(dlt, "PLIDIAS"));
         Assert.Contains("value=\"EENTER.\"", dlt);
         Assert.Matches("name=\"PLIFECINIC\"[^>]*readonly", dlt);
      }

      [Fact]
      public void Supervisor_GetsTheStateAndObservations( )
      {
         HttpResponseMessage r;
         string ins = Open(site.Browser(), Start(1002, "INS", 0, "S"), out r);
         Assert.Equal(HttpStatusCode.OK, r.StatusCode);
         Assert.Contains("<select id=\"PLIESTADO\" name=\"PLIESTADO\"", ins);
         // A supervisor's new leave has the state select enabled, with option N selected and empty
         // text.
         Assert.Equal("N|", Selected(ins, "PLIESTADO"));
         Assert.Contains(">Licencia por matrimonio<", ins);

         string upd = Open(site.Browser(), Start(1002, "UPD", 7, "S"), out r);
         // On an existing leave, the supervisor still cannot change the state but can edit the
         // supervisor observation and the start. The employee gets the reverse for the two
         // observations.
         Assert.Contains("<select id=\"PLIESTADO\" disabled", upd);
         Assert.DoesNotMatch("name=\"PLIOBSSUPE\"[^>]*readonly", upd);
         Assert.DoesNotMatch("name=\"PLIFECINIC\"[^>]*readonly", upd);

         string employee = Open(site.Browser(), Start(1001, "UPD", 7, "N"), out r);
         Assert.Matches("name=\"PLIOBSSUPE\"[^>]*readonly", employee);
         Assert.DoesNotMatch("name=\"PLIOBSFUN\"[^>]*readonly", employee);
      }

      [Fact]
      public void WithoutCookieOrWithATamperedQuery_403( )
      {
         HttpClient browser = site.Browser();
         HttpResponseMessage r;
         Open(browser, Start(1001, "INS", 0, "N"), out r);
         // The form page's own address, reached after the redirect.
         string address = r.RequestMessage.RequestUri.PathAndQuery;

         // A new browser without the session cookie is refused.
         string html = Open(site.Browser(), address, out r);
         Assert.Equal(HttpStatusCode.Forbidden, r.StatusCode);
         Assert.Contains("403 Forbidden", html);

         char last = address[address.Length - 2];
         // Changes the second-to-last character to A or B, whichever differs, and keeps the last
         // one. The same browser is refused, yet the untouched address still opens, so the refusal
         // does not end the session.
         string tampered = address.Substring(0, address.Length - 2) + (last == 'A' ? 'B' : 'A') + address.Substring(address.Length - 1);
         Open(browser, tampered, out r);
         Assert.Equal(HttpStatusCode.Forbidden, r.StatusCode);
         Open(browser, address, out r);
         Assert.Equal(HttpStatusCode.OK, r.StatusCode);
      }
   }
}

/*
 * Each test drives the site as a browser would, through the HttpClient from the shared WebSite
 * fixture. It opens inicio.aspx with a query built by Start, reads the page's form with Form and
 * posts it back with some values changed through Post. Ajax-style calls only succeed once Ajax has
 * copied the page's AJAX_SECURITY_TOKEN into the X-Ajax-Security-Token header, which then goes
 * with every later request of that client. The constructor points the 'RutaAdjun' parameter at a
 * fresh folder before each test, and Dispose deletes that folder afterwards, so attachment files
 * never carry over between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace PlanLicencia.Tests
{
   /* What the page's client asks while the user edits (field validations, server actions, with the page's ajax token)
      and the attachment of a leave: selfile.aspx keeps the file, the confirm stores it, apdownload.aspx hands it back. */
   public class AjaxTests : IClassFixture<WebSite>, IDisposable
   {
      readonly WebSite site;
      readonly string adjuntos;
      /// <summary>
      /// Evaluated once when the class is loaded, so every test in a run uses the same current year
      /// for its dates.
      /// </summary>
      static readonly int Year = DateTime.Today.Year;

      public AjaxTests( WebSite site )
      {
         this.site = site;
         /* relative to the application's folder, as the sample's is */
         string name = "adjuntos_" + Path.GetFileNameWithoutExtension(site.Db.File);
         // The folder name comes from the database file's name, so each test database gets its own
         // attachments folder.
         adjuntos = Path.Combine(TestDb.Root, "run", name);
         Directory.CreateDirectory(adjuntos);
         site.Db.Exec("UPDATE [Parametr] SET [ParValorCa] = '..\\run\\" + name + "' WHERE [ParTabla] = 'Funciona' AND [ParParamet] = 'RutaAdjun';");
      }

      /// <summary>
      /// xUnit makes a new instance for each test and disposes it afterwards, so the folder and
      /// everything in it is deleted after every test.
      /// </summary>
      public void Dispose( ) { Directory.Delete(adjuntos, true); }

      /// <summary>
      /// For example, Start("INS", 0, "LA") opens a new leave of type LA for employee 1001, with
      /// PLiCorrel=0 and anio set to the current year. A Mode of UPD with a correl opens an
      /// existing leave instead.
      /// </summary>
      static string Start( string mode, long correl, string tlicid )
      {
         return "inicio.aspx?usuario=1001&nombre=Ana&empresa=ACME&FunId=1001&FunAL=1&PLiCorrel=" + correl + "&TLicId=" + tlicid +
                "&PLiDias=0&anio=" + Year + "&Mode=" + mode + "&fechaCierre=&supervisa=N";
      }

      /// <summary>
      /// Blocks on the task with .Result, which keeps the tests synchronous.
      /// </summary>
      static string Text( HttpResponseMessage r ) { return r.Content.ReadAsStringAsync().Result; }

      static HttpResponseMessage Get( HttpClient browser, string address ) { return browser.GetAsync(address).Result; }

      static HttpResponseMessage Upload( HttpClient browser, string address, HttpContent file ) { return browser.PostAsync(address, file).Result; }

      /* The values the page's form posts: inputs, text areas and the selected option of each combo. */
      static Dictionary<string, string> Form( string html )
      {
         Dictionary<string, string> form = new Dictionary<string, string>();
         foreach ( Match m in Regex.Matches(html, "<input([^>]*)>") )
         {
            // Both patterns search only the attribute text of one tag. An input without a value
            // attribute is posted as "".
            Match name = Regex.Match(m.Groups[1].Value, "name=\"([^\"]*)\""), value = Regex.Match(m.Groups[1].Value, "value=\"([^\"]*)\"");
            // File inputs are skipped because the upload goes separately to selfile.aspx. A later
            // input with the same name overwrites an earlier one.
            if ( name.Success && !m.Groups[1].Value.Contains("type=\"file\"") )
               form[WebUtility.HtmlDecode(name.Groups[1].Value)] = value.Success ? WebUtility.HtmlDecode(value.Groups[1].Value) : "";
         }
         // The value is the text up to the first '<', decoded from HTML entities.
         foreach ( Match m in Regex.Matches(html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>([^<]*)<") )
            form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
         // Singleline lets the non-greedy match span option lines and stop at the first </select>.
         // A select with no name, such as a disabled combo written by GxWebStd, is not matched
         // here. Its value comes from the hidden input instead.
         foreach ( Match m in Regex.Matches(html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline) )
         {
            Match selected = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected");
            form[m.Groups[1].Value] = selected.Success ? WebUtility.HtmlDecode(selected.Groups[1].Value) : "";
         }
         return form;
      }

      /* The page's form posted to the address with these values changed (a button's event in _EventName). */
      static HttpResponseMessage Post( HttpClient browser, string html, string address, params string[] changes )
      {
         Dictionary<string, string> form = Form(html);
         // The changes come in name/value pairs. For example, "_EventName", "EENTER." sets
         // form["_EventName"] to "EENTER.". An odd count throws at changes[i + 1].
         for ( int i = 0; i < changes.Length; i += 2 ) form[changes[i]] = changes[i + 1];
         // A null address means the form's own action attribute, HTML-decoded because '&' appears
         // there as '&amp;'.
         return browser.PostAsync(address ?? WebUtility.HtmlDecode(Regex.Match(html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value), new FormUrlEncodedContent(form)).Result;
      }

      static HttpClient Ajax( HttpClient browser, string html )
      {
         // The indexer throws if the page has no AJAX_SECURITY_TOKEN input. DefaultRequestHeaders
         // keeps the header for every later request of this client.
         browser.DefaultRequestHeaders.Add("X-Ajax-Security-Token", Form(html)["AJAX_SECURITY_TOKEN"]);
         return browser;
      }

      /// <summary>
      /// In a custom format '/' stands for the current culture's date separator, so 5 June gives
      /// 05/06/yy only where that separator is '/'.
      /// </summary>
      static string Dmy( DateTime d ) { return d.ToString("dd/MM/yy"); }

      [Fact]
      public void FieldValidation_AnswersTheComputedDaysDatesAndWeekdays( )
      {
         HttpClient browser = site.Browser();
         string html = Text(Get(browser, Start("INS", 0, "LA")));
         DateTime monday = new DateTime(Year, 6, 1);
         while ( monday.DayOfWeek != DayOfWeek.Monday ) monday = monday.AddDays(1);
         Ajax(browser, html);

         // A span from Monday to Friday should give 5 days, a return on the following Monday
         // (start + 7) and the weekday abbreviations Lun, Vie and Lun.
         HttpResponseMessage r = Post(browser, html, "tplanlicencia.aspx?dyncall,Valid_Plifecfin", "PLIFECINIC", Dmy(monday), "PLIFECFIN", Dmy(monday.AddDays(4)));
         Assert.Equal(HttpStatusCode.OK, r.StatusCode);
         string json = Text(r);
         Assert.Contains("\"A1301PLiDias\":\"5\"", json);
         Assert.Contains("\"A1304PLiFecRein\":\"" + Dmy(monday.AddDays(7)) + "\"", json);
         Assert.Contains("\"AV9DiaFecInicio\":\"Lun\",\"AV10DiaFecFin\":\"Vie\",\"AV11DiaFecReintegro\":\"Lun\"", json);

         // A start in the previous year fails the year check. The error comes back with type 1,
         // attached to PLIFECINIC.
         json = Text(Post(browser, html, "tplanlicencia.aspx?dyncall,Valid_Plifecinic", "PLIFECINIC", Dmy(monday.AddYears(-1))));
         Assert.Contains("{\"text\":\"Año incorrecto para -Fecha inicio-\",\"type\":1,\"att\":\"PLIFECINIC\"}", json);
      }

      [Fact]
      public void ServerAction_XC61_AnswersTheMessageOverThePeriodLimit( )
      {
         HttpClient browser = site.Browser();
         Ajax(browser, Text(Get(browser, Start("INS", 0, "MAT"))));
         /* leave 7 (MAT, 3 days, 3-5 November) and 3 more days in November, against a limit of 5 and of 6 days */
         string action = "tplanlicencia.aspx?gxJX_Action61,1001,1,0,MAT,C," + Year + "1116," + Year + "1118,{0}," + Year + "1101," + Year + "1130,3,N," + Year + "1119";
         Assert.Equal("[[\"No puede tomar más de    5 días de licencia en el período 01/11/" + (Year % 100).ToString("00") + " - 30/11/" + (Year % 100).ToString("00") + "\"],101]",
            Text(Get(browser, String.Format(action, 5))));
         Assert.Equal("[[\"\"],101]", Text(Get(browser, String.Format(action, 6))));
      }

      [Fact]
      public void AjaxCall_WithoutThePagesToken_403( )
      {
         HttpClient browser = site.Browser();
         string html = Text(Get(browser, Start("INS", 0, "LA")));
         // The client has no token header yet, so the call is refused with 403 and no result
         // array.
         HttpResponseMessage r = Get(browser, "tplanlicencia.aspx?gxajaxAggSel21_vDIASGENERADOS,1001,1,LA," + Year + ",");
         Assert.Equal(HttpStatusCode.Forbidden, r.StatusCode);
         Assert.DoesNotContain("[[", Text(r));
         // Posting a wrong token in the form field is refused as well. Only after Ajax sets the
         // header does the same call answer 20.
         r = Post(browser, html, "tplanlicencia.aspx?dyncall,Valid_Plifecfin", "AJAX_SECURITY_TOKEN", "0123");
         Assert.Equal(HttpStatusCode.Forbidden, r.StatusCode);
         Assert.Equal("[[\"20\"],101]", Text(Get(Ajax(browser, html), "tplanlicencia.aspx?gxajaxAggSel21_vDIASGENERADOS,1001,1,LA," + Year + ",")));
      }

      [Fact]
      public void Attach_ThenConfirm_StoresTheFileWithTheLeave( )
      {
         HttpClient browser = site.Browser();
         string html = Text(Get(browser, Start("INS", 0, "EST")));
         Assert.Contains(">Ingresar Adjunto", html);
         // The page answered to the E'ADJUNTO'. event is kept in html, so the later Enter posts
         // its state, including what refers to the uploaded file.
         html = Text(Post(browser, html, null, "_EventName", "E'ADJUNTO'."));
         string selfile = WebUtility.HtmlDecode(Regex.Match(html, "<a class=\"gx-popup\" href=\"(selfile.aspx\\?[^\"]*)\"").Groups[1].Value);
         Assert.Contains("<h1>Seleccione archivo para adjuntar</h1>", Text(Get(browser, selfile)));
         MultipartFormDataContent upload = new MultipartFormDataContent();
         upload.Add(new ByteArrayContent(Encoding.UTF8.GetBytes("certificado de examen")), "archivo", "certificado.pdf");
         Assert.Contains("certificado.pdf", Text(Upload(browser, selfile, upload)));

         DateTime dia = DateTime.Today;
         while ( dia.DayOfWeek == DayOfWeek.Saturday || dia.DayOfWeek == DayOfWeek.Sunday ) dia = dia.AddDays(-1);
         html = Text(Post(browser, html, null, "_EventName", "EENTER.", "PLIFECINIC", Dmy(dia), "PLIFECFIN", Dmy(dia),
                          "PLIDIAS", "1", "PLIFECREIN", Dmy(dia.AddDays(dia.DayOfWeek == DayOfWeek.Friday ? 3 : 1)), "PLIOBSFUN", "Examen"));
         object correl = site.Db.Scalar("SELECT [PLiCorrel] FROM [PlanLice] WHERE [TLicId] = 'EST' AND [PLiObsFun] = 'Examen'");
         Assert.NotNull(correl);
         // The stored file is named after the new leave's correl and employee 1001, for example
         // Adjunto_Licencia_5_1001.pdf for correl 5.
         Assert.Equal("certificado de examen", File.ReadAllText(Path.Combine(adjuntos, "Adjunto_Licencia_" + correl + "_1001.pdf")));
         /* a start today or before: the warning shows in showmsg.aspx */
         string showmsg = WebUtility.HtmlDecode(Regex.Match(html, "<a class=\"gx-popup\" href=\"(showmsg.aspx\\?[^\"]*)\"").Groups[1].Value);
         Assert.Contains("<p id=\"mensaje\">Aviso: La fecha inicio es anterior a la de hoy</p>", Text(Get(browser, showmsg)));
      }

      [Fact]
      public void Download_SendsTheStoredFile( )
      {
         site.Db.Exec("INSERT INTO [PlanLice] ([PLiCorrel],[FunId],[FunAL],[TLicId],[PLiDias],[PLiFecInic],[PLiFecFin],[PLiFecRein],[PLiEstado],[PLiAceptad],[PLiAnioGoz],[PLiObsFun],[PLiObsSupe]) " +
            "VALUES (8,1001,1,'EST',1,'" + Year + "-10-05','" + Year + "-10-05','" + Year + "-10-06','SO','N'," + Year + ",'','') ON CONFLICT DO NOTHING;");
         File.WriteAllText(Path.Combine(adjuntos, "Adjunto_Licencia_8_1001.pdf"), "constancia");
         HttpClient browser = site.Browser();
         string html = Text(Get(browser, Start("UPD", 8, "")));
         Assert.Contains(">Descargar Adjunto", html);

         HttpResponseMessage r = Post(browser, html, null, "_EventName", "E'LINK_ADJUNTO'.");
         Assert.Equal(HttpStatusCode.OK, r.StatusCode);
         // The final request URI is apdownload.aspx, so the event's answer was a redirect that the
         // client followed.
         Assert.StartsWith("/apdownload.aspx?", r.RequestMessage.RequestUri.PathAndQuery);
         // The quotes are trimmed because the header's file name may be quoted.
         Assert.Equal("Adjunto_Licencia_8_1001.pdf", r.Content.Headers.ContentDisposition.FileName.Trim('"'));
         Assert.Equal("constancia", Text(r));
      }
   }
}

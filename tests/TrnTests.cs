/*
 * Drives the running site as a browser would. Each test opens a form and posts it back through
 * Confirm with the enter event. It then checks the saved rows, the audit text, the schedule, the
 * mail caught by an SmtpSink, and the errors shown on the returned page. All tests share one
 * WebSite fixture and its database, including leave 7 of the current year. For that reason each
 * test checks its own rows, or counts before and after, rather than totals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace PlanLicencia.Tests
{
   /* Confirming a leave on the page as a user posts it (BTN_ENTER → EENTER.), and what follows the transaction. */
   public class TrnTests : IClassFixture<WebSite>
   {
      readonly WebSite site;
      /// <summary>
      /// The current year, because leave 7 and the requested dates must fall in the year the forms
      /// are opened with.
      /// </summary>
      static readonly int Year = DateTime.Today.Year;

      public TrnTests( WebSite site ) { this.site = site; }

      static string Start( int usuario, int funId, string mode, long correl, string tipo, string supervisa, string modulos = "" )
      {
         // Builds the entry address from the user, the employee with FunAL 1, the leave number (0
         // for a new leave), the type, the year, the mode, an empty closing date, and S or N for
         // supervisa.
         return "inicio.aspx?usuario=" + usuario + "&nombre=Usuario&empresa=ACME&modulos=" + modulos + "&FunId=" + funId + "&FunAL=1&PLiCorrel=" + correl +
                "&TLicId=" + tipo + "&PLiDias=0&anio=" + Year + "&Mode=" + mode + "&fechaCierre=&supervisa=" + supervisa;
      }

      static string Open( HttpClient browser, string address )
      {
         return browser.GetAsync(address).Result.Content.ReadAsStringAsync().Result;
      }

      /* The form as the browser sends it (inputs, enabled selects and text areas), with the user's changes and the button's event. */
      static HttpResponseMessage Confirm( HttpClient browser, string html, params string[] changes )
      {
         // An input is kept unless it is disabled, and a checkbox only when it is checked. An
         // input without a value attribute is sent with an empty value.
         List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
         foreach ( Match m in Regex.Matches(html, "<input([^>]*)>") )
         {
            string a = m.Groups[1].Value;
            Match name = Regex.Match(a, "name=\"([^\"]*)\""), value = Regex.Match(a, "value=\"([^\"]*)\"");
            if ( name.Success && !a.Contains(" disabled") && (!a.Contains("type=\"checkbox\"") || a.Contains(" checked")) )
               fields.Add(new KeyValuePair<string, string>(name.Groups[1].Value, WebUtility.HtmlDecode(value.Groups[1].Value)));
         }
         // Each select is keyed by its id. A select whose id is not followed straight by its name,
         // as with the disabled ones, does not match and is not sent. When no option is selected,
         // the value sent is empty.
         foreach ( Match m in Regex.Matches(html, "<select id=\"(\\w+)\" name=\"\\w+\"[^>]*>(.*?)</select>", RegexOptions.Singleline) )
            fields.Add(new KeyValuePair<string, string>(m.Groups[1].Value, Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected").Groups[1].Value));
         foreach ( Match m in Regex.Matches(html, "<textarea id=\"\\w+\" name=\"(\\w+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline) )
            fields.Add(new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)));
         // Each change has the form KEY=value and is split at the first '=', so the value may
         // itself contain '='. The change replaces every field of that name or adds it.
         foreach ( string change in changes )
         {
            string[] kv = change.Split(new[] { '=' }, 2);
            fields.RemoveAll(f => f.Key == kv[0]);
            fields.Add(new KeyValuePair<string, string>(kv[0], kv[1]));
         }
         fields.Add(new KeyValuePair<string, string>("_EventName", "EENTER."));
         // The form's own action, decoded from HTML, so the query string is posted back as the
         // page wrote it.
         string action = WebUtility.HtmlDecode(Regex.Match(html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
         return browser.PostAsync(action, new FormUrlEncodedContent(fields)).Result;
      }

      static string Text( HttpResponseMessage r ) { return r.Content.ReadAsStringAsync().Result; }

      static string Errors( string html )
      {
         // An empty string means that the page shows no error.
         return String.Join("|", Regex.Matches(html, "class=\"ErrorViewer gx-error\"[^>]*>([^<]*)<").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)));
      }

      static string Dmy( DateTime d ) { return d.ToString("dd/MM/yy"); }

      static DateTime Monday( int month )
      {
         // The first Monday of the month in the current year, which is a working day for
         // working-day types.
         DateTime d = new DateTime(Year, month, 1);
         while ( d.DayOfWeek != DayOfWeek.Monday ) d = d.AddDays(1);
         return d;
      }

      string Audit( string where )
      {
         // An audit entry is stored as several rows that share AudCorrela. This takes the latest
         // entry that matches the condition and joins its rows in AudLinea order, separated by
         // spaces. It returns null when nothing matches.
         return site.Db.Scalar("SELECT group_concat([AudDescrip], ' ') FROM (SELECT [AudDescrip] FROM [Auditori] WHERE [AudCorrela] = (SELECT MAX([AudCorrela]) FROM [Auditori] WHERE " + where + ") ORDER BY [AudLinea])") as string;
      }

      [Fact]
      public void EmployeeRequest_IsSavedAuditedAndMailedToTheGroupsSupervisor( )
      {
         using ( SmtpSink sink = new SmtpSink() )
         {
            // Points the SMTP port parameter at this test's sink so that the outgoing mail is
            // caught.
            site.Db.Exec("UPDATE [Parametr] SET [ParValorNu] = " + sink.Port + " WHERE [ParTabla] = 'AGSMTP' AND [ParParamet] = 'PUERTOSMTP';");
            HttpClient browser = site.Browser();
            string form = Open(browser, Start(1001, 1001, "INS", 0, "LA", "N"));
            DateTime ini = Monday(3);
            /* the message of a date entered before is no longer the start date's */
            HttpResponseMessage r = Confirm(browser, form, "PLIFECINIC=" + Dmy(ini), "PLIDIAS=2", "PLIOBSFUN=Viaje familiar",
                                            "vMSGERROR=-Fecha inicio- debe ser un día hábil para este tipo de licencia");
            Assert.Equal(HttpStatusCode.OK, r.StatusCode);
            string page = Text(r);
            Assert.Equal("", Errors(page));
            // Two days from a Monday end on the Tuesday. The row is saved in state SO for the
            // current year.
            Assert.Equal("2|" + ini.ToString("yyyy-MM-dd") + "|" + ini.AddDays(1).ToString("yyyy-MM-dd") + "|SO|" + Year, site.Db.Scalar(
               "SELECT [PLiDias] || '|' || date([PLiFecInic]) || '|' || date([PLiFecFin]) || '|' || [PLiEstado] || '|' || [PLiAnioGoz] FROM [PlanLice] WHERE [FunId] = 1001 AND [PLiObsFun] = 'Viaje familiar'"));
            // The audit row is found by TarCodigo 14 and the start of its text. The days value
            // appears padded to a fixed width.
            Assert.Equal("1001", site.Db.Scalar("SELECT [AudFunId] || '' FROM [Auditori] WHERE [TarCodigo] = 14 AND [AudDescrip] LIKE 'Agrega licencia al funcionario 1001 - Pérez, Ana, Tipo de licencia = Licencia anual, Días =      2, Fecha inicio = " + ini.ToString("dd/MM/yyyy") + "%'"));
            Assert.EndsWith("Estado = SO, Aceptada = N, Obs. func. = Viaje familiar", Audit("[AudDescrip] LIKE 'Agrega licencia%'"));

            string mail;
            // Skips other messages until one whose body holds this observation. The loop also
            // stops when Next gives null, and the assertions then fail.
            do mail = sink.Next(10000); while ( mail != null && !SmtpSink.Body(mail).Contains("Viaje familiar") );
            Assert.StartsWith("RCPT TO:<luis.gomez@localhost>", mail);
            Assert.Contains("Subject: Solicitud de Licencia", mail);
            Assert.Contains("El funcionario/a Usuario ha solicitado licencia de tipo LICENCIA ANUAL con comienzo el " + ini.ToString("dd/MM/yyyy"), SmtpSink.Body(mail));
            // The page names the send log relative to the web folder, and backslashes are turned
            // into slashes here. The log is deleted so that later runs start without it.
            string log = Path.Combine(TestDb.Root, "web", WebTests.Value(page, "vARCHIVODETALLEENVIO").Replace('\\', '/'));
            Assert.Matches("^luis.gomez@localhost - enviado \\d\\d/\\d\\d/\\d\\d \\d\\d:\\d\\d$", File.ReadAllText(log).Trim());
            File.Delete(log);
         }
      }

      [Fact]
      public void Update_SavesTheRowStampsItAndAuditsOnlyTheChangedFields( )
      {
         HttpClient browser = site.Browser();
         string form = Open(browser, Start(1001, 1001, "UPD", 7, "", "N"));
         // Clearing the end and return makes the form work them out again from the stored start
         // and the new 4 days.
         HttpResponseMessage r = Confirm(browser, form, "PLIDIAS=4", "PLIFECFIN=", "PLIFECREIN=", "PLIOBSFUN=Casamiento civil");
         Assert.Equal("", Errors(Text(r)));
         Assert.Equal("4|" + Year + "-11-06|Casamiento civil|" + DateTime.Today.ToString("yyyy-MM-dd"),
            site.Db.Scalar("SELECT [PLiDias] || '|' || date([PLiFecFin]) || '|' || [PLiObsFun] || '|' || date([PLiFecModi]) FROM [PlanLice] WHERE [PLiCorrel] = 7"));
         string audit = Audit("[AudDescrip] LIKE 'Modifica licencia%'");
         // Only the changed fields appear: days, end, return and observation. The unchanged start
         // date does not.
         Assert.StartsWith("Modifica licencia al funcionario 1001 - Pérez, Ana. Días =      4, Fecha fin = 06/11/" + Year + ", Fecha reintegro = ", audit);
         Assert.EndsWith(", Obs. func. = Casamiento civil", audit);
         Assert.DoesNotContain("Fecha inicio", audit);
      }

      [Fact]
      public void UpdateOfARowChangedMeanwhile_IsRefused( )
      {
         HttpClient first = site.Browser(), second = site.Browser();
         // Both forms are read before either save, so the second form still holds the row as it
         // was. Its save is refused, and the first value stays.
         string a = Open(first, Start(1001, 1001, "UPD", 7, "", "N")), b = Open(second, Start(1001, 1001, "UPD", 7, "", "N"));
         Assert.Equal("", Errors(Text(Confirm(first, a, "PLIOBSFUN=Primero"))));
         Assert.Equal("PlanLice fue modificado por otro usuario", Errors(Text(Confirm(second, b, "PLIOBSFUN=Segundo"))));
         Assert.Equal("Primero", site.Db.Scalar("SELECT [PLiObsFun] FROM [PlanLice] WHERE [PLiCorrel] = 7"));
      }

      /* The supervisor confirms a leave of a type with working hours, from today: the schedule gets its days and the
         warning popup opens on the page the confirm returns to; deleting the leave removes the row and its days. */
      [Fact]
      public void ConfirmedLeaveGoesToTheScheduleWithTheWarningDeletingItRemovesBoth( )
      {
         // The new CUR type carries TLicHMId 1, which the schedule row below must repeat as HMId.
         site.Db.Exec("INSERT INTO [TipoLice] ([TLicId],[TLicDes],[TLicTipo],[TLicFecFin],[TLicReqAce],[TLicHMId]) VALUES ('CUR','Curso','LE','C','N',1);");
         HttpClient browser = site.Browser();
         Open(browser, Start(1002, 1002, "INS", 0, "LA", "S", "SS"));
         string form = Open(browser, Start(1002, 1002, "INS", 0, "CUR", "S", "SS"));
         string html = Text(Confirm(browser, form, "PLIFECINIC=" + Dmy(DateTime.Today), "PLIDIAS=1", "PLIESTADO=CO"));
         Assert.Equal("", Errors(html));
         Assert.Contains("class=\"gx-popup\" href=\"showmsg.aspx?", html);
         long correl = (long)site.Db.Scalar("SELECT [PLiCorrel] FROM [PlanLice] WHERE [FunId] = 1002 AND [TLicId] = 'CUR' AND [PLiEstado] = 'CO'");
         // One schedule row for today, tied to the leave by its number.
         Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + "|1", site.Db.Scalar("SELECT date([CroFecha]) || '|' || [HMId] FROM [Cronogra] WHERE [CroFunId] = 1002 AND [CroPLiCorr] = " + correl));

         form = Open(browser, Start(1002, 1002, "DLT", correl, "", "S", "SS"));
         // The delete form is posted unchanged.
         Assert.Equal("", Errors(Text(Confirm(browser, form))));
         Assert.Equal(0L, site.Db.Scalar("SELECT COUNT(*) FROM [PlanLice] WHERE [PLiCorrel] = " + correl));
         Assert.Equal(0L, site.Db.Scalar("SELECT COUNT(*) FROM [Cronogra] WHERE [CroPLiCorr] = " + correl));
      }

      [Fact]
      public void HarmfulEntries_AreRefusedWithTheirMessageAndNothingIsSaved( )
      {
         HttpClient browser = site.Browser();
         browser.Timeout = TimeSpan.FromSeconds(30);
         string form = Open(browser, Start(1001, 1001, "INS", 0, "LA", "N"));
         object before = site.Db.Scalar("SELECT COUNT(*) FROM [PlanLice]");
         // Every post starts again from the same opened form, so a refused entry never carries
         // into the next post.
         Assert.Equal("Falta indicar alguna de las fechas", Errors(Text(Confirm(browser, form, "PLIFECINIC=", "PLIFECFIN=", "PLIFECREIN=", "PLIDIAS=0"))));
         DateTime ini = Monday(4);
         // 364 days are exactly 52 weeks, so the start is still a Monday and only its year is
         // wrong.
         Assert.Equal("Año incorrecto para -Fecha inicio-", Errors(Text(Confirm(browser, form, "PLIFECINIC=" + Dmy(ini.AddDays(-364)), "PLIDIAS=2"))));
         // Five days after a Monday is a Saturday.
         Assert.Equal("-Fecha inicio- debe ser un día hábil para este tipo de licencia", Errors(Text(Confirm(browser, form, "PLIFECINIC=" + Dmy(ini.AddDays(5)), "PLIDIAS=1"))));
         Assert.Equal("Se ha excedido el -Total días-", Errors(Text(Confirm(browser, form, "PLIFECINIC=" + Dmy(ini), "PLIDIAS=30"))));
         Assert.Equal("Falta tipo de licencia", Errors(Text(Confirm(browser, form, "TLICID=", "PLIFECINIC=" + Dmy(ini), "PLIDIAS=2"))));
         // Leave 7 begins on the 3rd. Moving past a weekend keeps the start a working day inside
         // that leave, so the overlap is the only error.
         DateTime inLeave7 = new DateTime(Year, 11, 3);
         while ( inLeave7.DayOfWeek == DayOfWeek.Saturday || inLeave7.DayOfWeek == DayOfWeek.Sunday ) inLeave7 = inLeave7.AddDays(1);
         Assert.StartsWith("Se superpone con la licencia del 03/11/", Errors(Text(Confirm(browser, form, "PLIFECINIC=" + Dmy(inLeave7), "PLIDIAS=1"))));
         // Changing Mode among the posted fields is refused with 403 rather than with a message.
         Assert.Equal(HttpStatusCode.Forbidden, Confirm(browser, form, "PLIFECINIC=" + Dmy(ini), "PLIDIAS=2", "Mode=UPD").StatusCode);
         Assert.Equal(before, site.Db.Scalar("SELECT COUNT(*) FROM [PlanLice]"));
      }
   }
}

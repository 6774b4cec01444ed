/*
 * Tests scheduled e-mail reports end to end against a local SMTP receiver. Each test starts a
 * Receiver, which is a Python SMTP process on a free loopback port that saves every attachment it
 * gets into a temporary folder. The test points the program's SMTP options at that port and drives
 * the main form's handlers through TestHome. It then opens the mailed workbook with EPPlus and
 * checks its cells. Send stores a one-off schedule row, runs the form's SendReport for it, checks
 * the stored status and sending date, and returns the sheet the last listed receiver got. Rows and
 * options a test changes are put back in finally blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DevExpress.XtraEditors;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.UI.Common.WinControls;
using OfficeOpenXml;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// J35, scheduled e-mail reports: the SMTP settings, the report thread's pass, the consolidated
    /// checkup report and the mail, against a local SMTP receiver (Python's smtpd, Debian's python3).
    /// </summary>
    [Collection("settings")]
    public class ReportsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this runs after every test. It deletes
        /// the report log files whose names start with the prefix that all schedules here share, so
        /// a later log assertion sees only files from its own run.
        /// </summary>
        public void Dispose()
        {
            foreach (var file in Logs("Тест"))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// J35: the SMTP settings are saved by the tab's button and shown again; a schedule added and
        /// saved on the reports tab is due, and the report pass mails it with the report attached,
        /// after a weekly schedule taken first whose day of the month and time are missing.
        /// </summary>
        [Fact]
        public void DueScheduleArrivesAsMailWithReport()
        {
            // The receiver is disposed last, after the finally block below has restored options
            // and deleted rows, so the SMTP process stays up until both forms are closed.
            using (var receiver = new Receiver())
            {
                try
                {
                    using (var form = TestHome.OpenMainForm())
                    {
                        // Fill the SMTP fields on the settings tab: the enable box, the loopback
                        // server, the receiver's port, a sender and a password, with checkEdit5
                        // off. simpleButton2_Click then saves them.
                        TestHome.Get<CheckEdit>(form, "checkEdit4").EditValue = true;
                        TestHome.Get<TextEdit>(form, "dataTextEdit5").EditValue = "127.0.0.1";
                        TestHome.Get<TextEdit>(form, "dataTextEdit6").EditValue = receiver.Port.ToString();
                        TestHome.Get<TextEdit>(form, "dataTextEdit7").EditValue = "ixvodex@example.ru";
                        TestHome.Get<TextEdit>(form, "dataTextEdit8").EditValue = "secret";
                        TestHome.Get<CheckEdit>(form, "checkEdit5").EditValue = false;
                        TestHome.Call(form, "simpleButton2_Click", null, EventArgs.Empty);

                        var control = TestHome.Get<ScheduledReportDataWinControl>(form, "scheduledReportDataWinControl1");
                        TestHome.Call(control, "AddButton_Click", null, EventArgs.Empty);
                        // AddButton_Click appends a new item to the view model, so Last() is the
                        // schedule just added. Its fields are set on that item before
                        // SaveButton_Click writes it.
                        var report = control.ViewModel.Reports.Last();
                        report.Name = "Тест J35";
                        report.Emails = "boss@example.ru";
                        report.ScheduleTimeDay = "0,,00:00";
                        TestHome.Call(control, "SaveButton_Click", null, EventArgs.Empty);
                        // A second schedule is written straight to the table with Id 0 and a
                        // ScheduleTimeDay holding only a weekday part. The report pass therefore
                        // meets a weekly row with no day of month and no time, and must still mail
                        // the schedule saved above. The finally block removes it by Id 0.
                        Execute("INSERT INTO [dbo].[ScheduledReportSet] ([Id], [Name], [IsActive], [Emails], [ScheduleTimeDay], [SchedulePeriodType_Id]) VALUES (0, {0}, {1}, {2}, {3}, {4})",
                            "Тест J35 без времени", true, "boss@example.ru", ",понедельник", ScheduledPeriodTypeConsts.EveryWeek);

                        // SendReports runs the whole report pass on the test thread. The close
                        // handler is then called by hand before the form is disposed.
                        TestHome.Call(form, "SendReports");
                        TestHome.Call(form, "MainForm_FormClosed", null, null);
                    }
                    // A second form reads the settings and schedules back, so the assertions prove
                    // they were persisted and not only held by the first form. The port editor
                    // returns an int, so it is compared with Port itself and not with its string.
                    using (var form = TestHome.OpenMainForm())
                    {
                        TestHome.Call(form, "MainForm_FormClosed", null, null);
                        Assert.Equal(true, TestHome.Get<CheckEdit>(form, "checkEdit4").EditValue);
                        Assert.Equal(receiver.Port, TestHome.Get<TextEdit>(form, "dataTextEdit6").EditValue);
                        Assert.Equal("ixvodex@example.ru", TestHome.Get<TextEdit>(form, "dataTextEdit7").EditValue);
                        var report = TestHome.Get<ScheduledReportDataWinControl>(form, "scheduledReportDataWinControl1")
                            .ViewModel.Reports.Single(x => x.Name == "Тест J35");
                        // The status begins with the text the pass writes after a successful send.
                        Assert.StartsWith("Отчет сформирован", report.Status);
                    }
                    // The receiver names each attachment after the address it was sent to, so
                    // Sheet finds the workbook mailed to that receiver. Its cell A1 must hold the
                    // consolidated report's title.
                    Assert.Equal("Сводный отчет о проведении технического осмотра", receiver.Sheet("boss@example.ru").Cells["A1"].Text);
                }
                finally
                {
                    // Reload the settings file and switch scheduled reports off, so the enable
                    // flag saved above does not carry into later tests of the settings collection.
                    OptionManager.Load(null);
                    OptionManager.IsScheduledReportsEnabled = false;
                    OptionManager.Save();
                    // Removes both schedules: the one saved through the form, found by its name,
                    // and the directly inserted one, found by Id 0.
                    Execute("DELETE FROM [dbo].[ScheduledReportSet] WHERE [Name] = {0} OR [Id] = 0", "Тест J35");
                }
            }
        }

        /// <summary>
        /// The report's period: the last N days, since the start of the month or of the year, up to
        /// now; and its machines (subtype 2: large only, 3: small-size only).
        /// </summary>
        [Theory]
        [InlineData(ScheduledReportPeriodTypeConsts.ForLastSomeDays, 10, 1)]
        [InlineData(ScheduledReportPeriodTypeConsts.ForLastMonth, null, 2)]
        [InlineData(ScheduledReportPeriodTypeConsts.ForLastYear, null, 3)]
        public void ReportCountsCheckupsOfThePeriod(long periodType, int? days, long subtype)
        {
            // Expected start of the window: now minus ten days, the first of this month, or the
            // first of this year. For the ten-day case only the -5 offset falls inside, and the +1
            // date lies after now, so it is never counted.
            var now = DateTime.Now;
            var begin = periodType == ScheduledReportPeriodTypeConsts.ForLastSomeDays ? now.AddDays(-10)
                : periodType == ScheduledReportPeriodTypeConsts.ForLastMonth ? new DateTime(now.Year, now.Month, 1) : new DateTime(now.Year, 1, 1);
            var dates = new[] { -5, -20, -200, -400, 1 }.Select(x => now.AddDays(x)).ToArray();
            using (var receiver = new Receiver())
            {
                try
                {
                    // Two cars in inspectorate code 1 with fixed ids, one of the large kind and
                    // one of the small-size kind. Each gets a checkup at all five dates.
                    Execute("INSERT INTO [dbo].[CarSet] ([Id], [Inspectorate_Id], [Kind]) SELECT 13001, [Id], 'Трактор' FROM [dbo].[InspectorateSet] WHERE [Code] = 1");
                    Execute("INSERT INTO [dbo].[CarSet] ([Id], [Inspectorate_Id], [Kind]) SELECT 13002, [Id], 'Маломерная' FROM [dbo].[InspectorateSet] WHERE [Code] = 1");
                    foreach (var date in dates)
                    {
                        Execute("INSERT INTO [dbo].[CheckupSet] ([Car_Id], [CheckupDate]) VALUES (13001, {0})", date);
                        Execute("INSERT INTO [dbo].[CheckupSet] ([Car_Id], [CheckupDate]) VALUES (13002, {0})", date);
                    }
                    var sheet = Send(receiver, "boss@example.ru", periodType, days, subtype, "Отчет сформирован");
                    // Data rows are searched from row 6 through row 15. The inspectorate's row is
                    // the first with "1" in column B.
                    var row = Enumerable.Range(6, 10).First(x => sheet.Cells[x, 2].Text == "1");
                    var count = dates.Count(x => x >= begin && x <= now);
                    // Subtype 2 zeroes the small count, subtype 3 zeroes the large count, and
                    // subtype 1 keeps both. Example: ten days with subtype 1 gives count 1, so the
                    // expected cells are 2, 1 and 1.
                    var large = subtype != 3 ? count : 0;
                    var small = subtype != 2 ? count : 0;
                    // Columns D, E and J (4, 5 and 10) hold the total, large and small counts.
                    // Each Value is converted with Convert.ToInt32 because the cell may hold a
                    // non-int number.
                    Assert.Equal(new[] { large + small, large, small }, new[] { 4, 5, 10 }.Select(x => Convert.ToInt32(sheet.Cells[row, x].Value)));
                }
                finally
                {
                    // The fixed ids 13001 and 13002 let cleanup find the cars again.
                    Execute("DELETE FROM [dbo].[CarSet] WHERE [Id] IN (13001, 13002)");
                }
            }
        }

        /// <summary>
        /// A receiver that the server refuses: the others still get the report, the status reads
        /// the sending error, the date moves on, and the refusal is written to the report's log.
        /// </summary>
        [Fact]
        public void RefusedReceiverGivesSendingErrorStatus()
        {
            using (var receiver = new Receiver())
            {
                // The script refuses any message that has a recipient starting with bad. The other
                // receiver's sheet can therefore only arrive if each receiver is sent a separate
                // message.
                Send(receiver, "bad@example.ru,boss@example.ru", ScheduledReportPeriodTypeConsts.ForLastSomeDays, 7, 1,
                    "Ошибка отправки отчетов получателям");
                Assert.NotNull(receiver.Sheet("boss@example.ru"));
                // The log name joins the report name, with its space turned into an underscore,
                // and the refused address. Its text must mention the sending error.
                Assert.Contains(Logs("Тест_отчета_bad@example.ru"), x => File.ReadAllText(x).Contains("Ошибка отправки отчета"));
            }
        }

        /// <summary>
        /// Sends a schedule of the form's thread (SendReport, as "Отправить сейчас" does) to the
        /// receiver and checks its status and date; gives the sheet that the first receiver got.
        /// </summary>
        private static ExcelWorksheet Send(Receiver receiver, string emails, long periodType, int? days, long subtype, string status)
        {
            // The schedule is built inactive and saved directly. SendReport is then called with
            // its id rather than waiting for the schedule.
            var report = new ScheduledReport
            {
                Name = "Тест отчета", IsActive = false, Emails = emails, ScheduleTimeDay = "0,,00:00",
                ReportType_Id = ScheduledReportTypeConsts.ConsolidatedCheckupReport, ReportPeriodType_Id = periodType,
                ReportPeriod = days, Subtype_Id = subtype
            };
            // Only server, port and sender are changed; the other options keep their stored
            // values. Save writes them so the form opened below reads this receiver's port.
            OptionManager.Load(null);
            OptionManager.SMTPServer = "127.0.0.1";
            OptionManager.SMTPPort = receiver.Port;
            OptionManager.SMTPEmail = "ixvodex@example.ru";
            OptionManager.Save();
            try
            {
                // The row is saved in its own context so the insert fills report.Id before the
                // form looks the schedule up by that id.
                using (var db = TestHome.Db())
                {
                    db.DbSet<ScheduledReport>().Add(report);
                    db.SaveChanges();
                }
                using (var form = TestHome.OpenMainForm())
                {
                    // SendReport runs on the calling thread. Status and LastSendingDate are
                    // expected to be stored by the time the form is disposed.
                    TestHome.Call(form, "SendReport", report.Id);
                }
                // A fresh context reads the row back, so the asserted values come from the
                // database and not from the tracked entity. The date must fall within the last
                // five minutes.
                using (var db = TestHome.Db())
                {
                    var sent = db.DbSet<ScheduledReport>().Find(report.Id);
                    Assert.StartsWith(status, sent.Status);
                    Assert.True(sent.LastSendingDate > DateTime.Now.AddMinutes(-5));
                }
                // The last address in Emails is used, so in the refusal test the sheet comes from
                // the accepted receiver.
                return receiver.Sheet(emails.Split(',').Last());
            }
            finally
            {
                // The schedule row is deleted even when an assertion above fails.
                Execute("DELETE FROM [dbo].[ScheduledReportSet] WHERE [Id] = {0}", report.Id);
            }
        }

        /// <summary>
        /// The report log files of the form's report thread whose names start with name.
        /// </summary>
        private static string[] Logs(string name)
        {
            // Logs live under ScheduledReports/Logs beside the start-up path, and subfolders are
            // searched too. A missing folder yields an empty array, so Dispose also works before
            // any report has run.
            var folder = Path.Combine(System.Windows.Forms.Application.StartupPath, "ScheduledReports", "Logs");
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "log_" + name + "*", SearchOption.AllDirectories) : new string[0];
        }

        /// <summary>
        /// Raw SQL through the Entity Framework context. The {0}-style placeholders in the text are
        /// passed as parameters.
        /// </summary>
        private static void Execute(string sql, params object[] args)
        {
            using (var db = TestHome.Db())
            {
                db.Database.ExecuteSqlCommand(sql, args);
            }
        }

        /// <summary>
        /// Python's smtpd on a free loopback port: refuses receivers named bad..., keeps each
        /// attachment as "receiver-file name" in its folder.
        /// </summary>
        private sealed class Receiver : IDisposable
        {
            /// <summary>
            /// When process_message returns a string, smtpd answers with it, so a bad recipient
            /// refuses the whole message with 550. Otherwise every attachment is saved as first
            /// recipient, a hyphen and the file name, in the folder given as argv[2]. The port is
            /// argv[1], and asyncore.loop runs until the process is killed.
            /// </summary>
            private const string Script = @"
import asyncore, email, email.policy, os, smtpd, sys
class Receiver(smtpd.SMTPServer):
    def process_message(self, peer, mailfrom, rcpttos, data, **kwargs):
        if any(r.startswith('bad') for r in rcpttos):
            return '550 No such user'
        for part in email.message_from_bytes(data, policy=email.policy.default).iter_attachments():
            with open(os.path.join(sys.argv[2], rcpttos[0] + '-' + part.get_filename()), 'wb') as f:
                f.write(part.get_payload(decode=True))
Receiver(('127.0.0.1', int(sys.argv[1])), None)
asyncore.loop()
";
            private readonly Process _process;
            /// <summary>
            /// A new folder per receiver keeps the files of successive receivers apart.
            /// </summary>
            private readonly string _folder = Path.Combine(Path.GetTempPath(), "ixvodex-mail-" + Guid.NewGuid().ToString("N"));

            public Receiver()
            {
                // Binding to port 0 lets the system choose a free port. The listener is stopped at
                // once so the Python process can bind that same port.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                Directory.CreateDirectory(_folder);
                File.WriteAllText(Path.Combine(_folder, "receiver.py"), Script);
                // The script is started with the configured python3 path, with warnings turned off
                // by -W ignore, and is given the port and the folder.
                _process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                    string.Format("-W ignore \"{0}\" {1} \"{2}\"", Path.Combine(_folder, "receiver.py"), Port, _folder)) { UseShellExecute = false });
                // Polls up to 100 times, 100 ms apart (about ten seconds), until a TCP connection
                // succeeds. A SocketException means the script is not listening yet.
                for (var i = 0; i < 100; i++)
                {
                    try
                    {
                        new TcpClient("127.0.0.1", Port).Close();
                        return;
                    }
                    catch (SocketException)
                    {
                        Thread.Sleep(100);
                    }
                }
            }

            public int Port { get; }

            /// <summary>
            /// Single throws unless exactly one .xlsx was saved for that receiver, so a missing
            /// mail or a repeated one fails the test.
            /// </summary>
            public ExcelWorksheet Sheet(string to)
            {
                var file = Directory.GetFiles(_folder, to + "-*.xlsx").Single();
                return new ExcelPackage(new FileInfo(file)).Workbook.Worksheets[1];
            }

            public void Dispose()
            {
                // WaitForExit after Kill lets the process end before the recursive delete removes
                // the folder holding its script.
                _process.Kill();
                _process.WaitForExit();
                Directory.Delete(_folder, true);
            }
        }
    }
}

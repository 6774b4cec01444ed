using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using IS.GTNExpert.Platform.SyncDB;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// The file-server export (J8) and import (J9) and the upload to the public site (J11), started
    /// from the main window's handlers and done by the form's own background loaders.
    /// </summary>
    [Collection("settings")]
    public class ExchangeTests
    {
        public ExchangeTests()
        {
            // Before any method that reads ConnectionConsts is compiled: its string is made once.
            TestHome.Use();
        }

        /// <summary>
        /// J8: "Формирование" writes a .srf file holding a block of every exchanged table with the
        /// rows changed so far, those changed after the program started among them, and logs the export.
        /// </summary>
        [Fact]
        public void ExportWritesEveryTableAndLogsIt()
        {
            var folder = NewFolder();
            var marker = Guid.NewGuid().ToString("N");
            var start = DateTime.Now;
            Sql("INSERT INTO [dbo].[RegionOptionSet] (Id, ValueData) VALUES (9901, @p0)", marker);
            try
            {
                WithForm(() => OptionManager.FolderUpload = folder, form =>
                {
                    Sql("INSERT INTO [dbo].[InspectorateSet] (Id, Code, Name) VALUES (9902, 902, @p0)", marker + "-после");
                    TestHome.Call(form, "btnExport_Click", null, EventArgs.Empty);
                    Wait(() => TestHome.Get<Control>(form, "btnExport").Enabled);
                });
                var file = Directory.GetFiles(folder, "*.srf").Single();
                Assert.StartsWith("77ОбластьПолные_", Path.GetFileName(file));
                var blocks = ReadBlocks(file);
                Assert.Equal(Consts.TablesToDownload, blocks.Select(x => x.SelectSingleNode("//DataTable").Attributes["TableName"].Value).Distinct());
                Assert.Contains(blocks, x => x.InnerText.Contains(marker));
                Assert.Contains(blocks, x => x.InnerText.Contains(marker + "-после"));
                Assert.Equal(1, Sql("SELECT Count(*) FROM SynchronizationLogSet WHERE SynchronizationLogType_Id = 14 AND RecordDate >= @p0", start));
            }
            finally
            {
                Sql("DELETE FROM [dbo].[RegionOptionSet] WHERE Id = 9901; DELETE FROM [dbo].[InspectorateSet] WHERE Id = 9902");
                Sql("DELETE FROM [dbo].[LogDeleteSet] WHERE RecordDeletedId IN (9901, 9902)");
                Sql("DELETE FROM SynchronizationLogSet WHERE SynchronizationLogType_Id = 14 AND RecordDate >= @p0", start);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// J8: when the scheduled date has come, the export loader's step runs the export and moves
        /// the date on by whole periods past now (1.5 hours late with a 1-hour period: 2 hours).
        /// </summary>
        [Fact]
        public void ScheduledExportRunsWhenDueAndMovesTheDateOn()
        {
            var folder = NewFolder();
            var due = DateTime.Now.AddMinutes(-90);
            var start = DateTime.Now;
            try
            {
                WithForm(() =>
                {
                    OptionManager.FolderUpload = folder;
                    OptionManager.IntervalTypeUpload = "Hour";
                    OptionManager.PeriodUpload = 1;
                    OptionManager.NextDateUpload = due;
                }, form =>
                {
                    // The loader's step is taken here, with its own loop put to sleep, so that it runs once.
                    var loader = TestHome.Get<SyncFileServerUpload>(form, "_syncFileServerUpload");
                    loader.periodInSeconds = 1000;
                    Thread.Sleep(1500);
                    TestHome.Get<DevExpress.XtraEditors.CheckEdit>(form, "cbUseUpload").Checked = true;
                    loader.ExportToFileBySchedule();
                    Assert.Equal(due.AddHours(2), OptionManager.NextDateUpload.Value, TimeSpan.FromSeconds(1));
                    Assert.Single(Directory.GetFiles(folder, "*.srf"));
                });
            }
            finally
            {
                Sql("DELETE FROM SynchronizationLogSet WHERE SynchronizationLogType_Id = 14 AND RecordDate >= @p0", start);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// J9: "Приём файлов" merges the file's rows, applies the deletions of the file's own
        /// inspectorate without logging them again (not those of another one), logs the import and
        /// archives the file.
        /// </summary>
        [Fact]
        public void ImportMergesRowsAppliesOwnDeletionsAndArchivesTheFile()
        {
            var folder = NewFolder();
            var marker = Guid.NewGuid().ToString("N");
            var sender = Convert.ToInt64(Sql("SELECT Id FROM [dbo].[InspectorateSet] WHERE Code = 1"));
            Sql("INSERT INTO [dbo].[InspectorateSet] (Id, Code, Name) VALUES (9912, 992, N'удаляется'), (9913, 993, N'остаётся')");
            var inspectorates = Table("Id", 9911L, "Code", 991, "Name", marker, "RegionCode", 77, "UpdateTimestamp", Version(5));
            var deletions = Table("Id", 9921L, "TableName", "[dbo].[InspectorateSet]", "RecordDeletedId", 9912L, "Inspectorate_Id", sender, "UpdateTimestamp", Version(6));
            deletions.Rows.Add(9922L, "[dbo].[InspectorateSet]", 9913L, sender + 1, Version(7));
            var file = WriteExchangeFile(folder, 77, sender, inspectorates, deletions);
            try
            {
                var log = Import(folder, "Файлы приняты");
                Assert.DoesNotContain("Ошибка", log);
                Assert.Equal(marker, Sql("SELECT Name FROM [dbo].[InspectorateSet] WHERE Id = 9911 AND ReplicateTimestamp = @p0", Version(5)));
                Assert.Null(Sql("SELECT Id FROM [dbo].[InspectorateSet] WHERE Id = 9912"));
                Assert.NotNull(Sql("SELECT Id FROM [dbo].[InspectorateSet] WHERE Id = 9913"));
                Assert.Equal(9921L, Sql("SELECT Id FROM [dbo].[LogDeleteSet] WHERE RecordDeletedId IN (9912, 9913)"));
                Assert.NotNull(Sql("SELECT Id FROM SynchronizationLogSet WHERE SynchronizationLogType_Id = 13 AND RecordText LIKE @p0", "%" + Path.GetFileName(file) + "%"));
                Assert.Equal(new[] { "Archive" + Path.GetFileName(file) }, Directory.GetFiles(folder).Select(Path.GetFileName));
            }
            finally
            {
                Sql("DELETE FROM SynchronizationLogSet WHERE RecordText LIKE @p0", "%" + Path.GetFileName(file) + "%");
                Sql("DELETE FROM [dbo].[InspectorateSet] WHERE Id IN (9911, 9912, 9913)");
                Sql("DELETE FROM [dbo].[LogDeleteSet] WHERE RecordDeletedId IN (9911, 9912, 9913)");
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// J9: a file made for another region is refused: nothing of it is merged and it stays to be
        /// taken again.
        /// </summary>
        [Fact]
        public void ImportRefusesAFileOfAnotherRegion()
        {
            var folder = NewFolder();
            var sender = Convert.ToInt64(Sql("SELECT Id FROM [dbo].[InspectorateSet] WHERE Code = 1"));
            var file = WriteExchangeFile(folder, 78, sender, Table("Id", 9931L, "Code", 931, "Name", "чужой регион", "RegionCode", 78, "UpdateTimestamp", Version(8)));
            try
            {
                var log = Import(folder, "Несовпадение регионов");
                Assert.Contains("Регион текущей версии базы: 77. Версия в файле: 78", log);
                Assert.Null(Sql("SELECT Id FROM [dbo].[InspectorateSet] WHERE Id = 9931"));
                Assert.True(File.Exists(file));
            }
            finally
            {
                Sql("DELETE FROM [dbo].[InspectorateSet] WHERE Id = 9931");
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// J11: "Передать" sends the rows changed since the versions kept in OptionSet to the site and
        /// keeps the version of the last row sent of each type, so the next run sends nothing of them
        /// again; "Передать все" sends them all again and keeps no version. The run's first batch
        /// carries the KCH-1 figures and says it is the first package; the plan batch after it,
        /// with the car's plan row, does not. A kept version that cannot be read is shown in the log
        /// and gives the buttons back.
        /// </summary>
        [Fact]
        public void SiteUploadSendsChangedRowsAndKeepsTheirVersions()
        {
            var marker = Guid.NewGuid().ToString("N");
            var types = new long[] { 98, 141, 142, 156, 254, 255 };
            var saved = types.Select(Option).ToArray();
            var before = Convert.ToInt64(Sql("SELECT CAST(MIN_ACTIVE_ROWVERSION() AS bigint)")) - 1;
            Sql("UPDATE OptionSet SET ValueData = @p0 WHERE OptionType_Id IN (98, 141, 142, 156, 254, 255)", before.ToString());
            // The rows of a run that was cut short go first.
            Sql("DELETE FROM [dbo].[CarSet] WHERE Id IN (9941, 9943); DELETE FROM [dbo].[ExamSet] WHERE Id = 9942");
            var tractors = Convert.ToInt32(Sql("SELECT TractorCount FROM [dbo].[ReportKCH1ViewExport]"));
            // An owner's address with fewer than four commas loses what parts it has.
            Sql("INSERT INTO [dbo].[CarSet] (Id, Grz, PersonAddress) VALUES (9943, @p0, N'г. Липецк, ул. Мира, 1')", "2" + marker);
            Sql("INSERT INTO [dbo].[CarSet] (Id, Grz, Kind, PersonAddress, Inspectorate_Id, NextCheckupDate) VALUES (9941, @p0, N'Трактор', N'Россия, 601000, обл., р-н, с. Лесное, ул. Мира, 1', (SELECT Id FROM [dbo].[InspectorateSet] WHERE Code = 1), @p1)", marker, DateTime.Today.AddDays(30));
            Sql("INSERT INTO [dbo].[ExamSet] (Id, InstitutionName) VALUES (9942, @p0)", marker);
            try
            {
                WithForm(() => OptionManager.EPGUUrl = SiteUrl, form =>
                {
                    var sent = Upload(form, "btnStartEPGU_Click", 1);
                    var car = sent.SelectMany(x => x["requestCar"]).Single(x => (string)x["Grz"] == marker);
                    Assert.Equal("Россия, 601000, обл.", (string)car["PersonAddress"]);
                    Assert.Equal("г. Липецк", (string)sent.SelectMany(x => x["requestCar"]).Single(x => (string)x["Grz"] == "2" + marker)["PersonAddress"]);
                    Assert.Equal(tractors + 1, (int)sent[0]["requestKCH1"]["TractorCount"]);
                    Assert.Equal(new[] { "True", "False" }, sent.Select(x => (string)x["IsFirstPackage"]));
                    Assert.Contains(sent.SelectMany(x => x["requestExam"]), x => (string)x["InstitutionName"] == marker);
                    Assert.Equal(Sql("SELECT CAST(UpdateTimestamp AS nvarchar(20)) FROM [dbo].[CarSet] WHERE Id = 9941"), Option(141));
                    Assert.Equal(Sql("SELECT CAST(UpdateTimestamp AS nvarchar(20)) FROM [dbo].[ExamSet] WHERE Id = 9942"), Option(254));
                    Assert.Equal(before.ToString(), Option(98));

                    Assert.DoesNotContain(marker, string.Concat(Upload(form, "btnStartEPGU_Click", 2).Select(x => x.ToString())));
                    var version = Option(141);
                    var full = Upload(form, "btnStartEPGUFull_Click", 3);
                    Assert.Contains(full.SelectMany(x => x["requestCar"]), x => (string)x["Grz"] == marker);
                    Assert.Contains(full.SelectMany(x => x["requestExam"]), x => (string)x["InstitutionName"] == marker);
                    Assert.Equal(version, Option(141));

                    Sql("UPDATE OptionSet SET ValueData = @p0 WHERE OptionType_Id = 98", "");
                    TestHome.Call(form, "btnStartEPGU_Click", null, EventArgs.Empty);
                    Wait(() => TestHome.Get<Control>(form, "logEPGUExport").Text.Contains("Не удалось подготовить передачу данных"));
                    Assert.True(TestHome.Get<Control>(form, "btnStartEPGU").Enabled);
                });
            }
            finally
            {
                Sql("DELETE FROM [dbo].[CarSet] WHERE Id IN (9941, 9943); DELETE FROM [dbo].[ExamSet] WHERE Id = 9942");
                for (var i = 0; i < types.Length; i++)
                {
                    Sql("UPDATE OptionSet SET ValueData = @p0 WHERE OptionType_Id = @p1", saved[i], types[i]);
                }
            }
        }

        private static string SiteUrl
        {
            get { return Environment.GetEnvironmentVariable("IXVODEX_SITE_URL") ?? "http://127.0.0.1:14335/site/"; }
        }

        private static string Option(long type)
        {
            return (string)Sql("SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p0", type);
        }

        /// <summary>Presses the button on the portal tab and returns the batches the site took during the run.</summary>
        private static JObject[] Upload(MainForm form, string button, int run)
        {
            var held = SiteBatches().Count;
            var log = "";
            TestHome.Call(form, button, null, EventArgs.Empty);
            Wait(() => Regex.Matches(log = TestHome.Get<Control>(form, "logEPGUExport").Text, "Данные отправлены|Произошли ошибки").Count == run);
            Assert.DoesNotContain("Произошли ошибки", log);
            return SiteBatches().Skip(held).Cast<JObject>().ToArray();
        }

        /// <summary>
        /// The batches the site holds. This thread pumps its windows' messages meanwhile: Mono's web
        /// requests go on through the synchronization context they were started on, which here is the
        /// windows', so a thread that only waited would hold up the answer until the request timed out.
        /// </summary>
        private static JArray SiteBatches()
        {
            var read = System.Threading.Tasks.Task.Run(() => new WebClient { Encoding = Encoding.UTF8 }.DownloadString(SiteUrl));
            Wait(() => read.IsCompleted);
            return JArray.Parse(read.Result);
        }

        /// <summary>Runs "Приём файлов" on the folder and returns the import log once it shows the text.</summary>
        private static string Import(string folder, string text)
        {
            var log = "";
            WithForm(() => OptionManager.FolderDownload = folder, form =>
            {
                TestHome.Call(form, "btnImport_Click", null, EventArgs.Empty);
                Wait(() => (log = TestHome.Get<Control>(form, "logImport").Text).Contains(text) && log.Contains("Файлы приняты"));
            });
            return log;
        }

        /// <summary>A table of one row from name, value pairs.</summary>
        private static DataTable Table(params object[] pairs)
        {
            var table = new DataTable("Table1");
            for (var i = 0; i < pairs.Length; i += 2)
            {
                table.Columns.Add((string)pairs[i], pairs[i + 1].GetType());
            }
            table.Rows.Add(Enumerable.Range(0, pairs.Length / 2).Select(i => pairs[2 * i + 1]).ToArray());
            return table;
        }

        private static byte[] Version(long value)
        {
            return Enumerable.Reverse(BitConverter.GetBytes(value)).ToArray();
        }

        /// <summary>
        /// An exchange file of one block as a workplace makes it: 8-byte length, then the zipped
        /// SyncContainer with the sender's DBVersion and each table's DataSet with its schema.
        /// </summary>
        private static string WriteExchangeFile(string folder, int regionCode, long inspectorateId, params DataTable[] tables)
        {
            var xml = new XmlDocument();
            var root = xml.AppendChild(xml.CreateElement("SyncContainer"));
            var version = (XmlElement)root.AppendChild(xml.CreateElement("DBVersion"));
            version.SetAttribute("Inspectorate_Id", inspectorateId.ToString());
            version.SetAttribute("Version", Sql("SELECT Version FROM dbo.dbVersionSet").ToString());
            version.SetAttribute("InspectorateCode", "1");
            version.SetAttribute("RegionCode", regionCode.ToString());
            version.SetAttribute("RegionTimestamp", "0");
            var list = root.AppendChild(xml.CreateElement("DataTables"));
            foreach (var table in tables)
            {
                var text = new StringWriter();
                var dataSet = new DataSet();
                dataSet.Tables.Add(table);
                dataSet.WriteXml(text, XmlWriteMode.WriteSchema);
                var node = (XmlElement)list.AppendChild(xml.CreateElement("DataTable"));
                node.SetAttribute("TableName", table.Columns.Contains("RecordDeletedId") ? "[dbo].[LogDeleteSet]" : "[dbo].[InspectorateSet]");
                node.InnerText = text.ToString();
            }
            var block = ZipMethods.Archive(new MemoryStream(Encoding.UTF8.GetBytes(xml.OuterXml))).ToArray();
            var file = Path.Combine(folder, "1Инспекция_" + Guid.NewGuid().ToString("N") + ".cld");
            File.WriteAllBytes(file, BitConverter.GetBytes((long)block.Length).Concat(block).ToArray());
            return file;
        }

        private static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "ixvodex-exchange-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static object Sql(string text, params object[] args)
        {
            using (var connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                connection.Open();
                var command = new SqlCommand(text, connection);
                for (var i = 0; i < args.Length; i++)
                {
                    command.Parameters.AddWithValue("p" + i, args[i]);
                }
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Opens the main window with settings changed by <paramref name="settings"/> (in the Russian
        /// culture the settings file's dates are written for), lets its loaders start, runs
        /// <paramref name="body"/>, then stops the loaders and puts the settings back.
        /// </summary>
        private static void WithForm(Action settings, Action<MainForm> body)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            var saved = File.ReadAllBytes(SettingsFile());
            var loaders = new[] { "_syncFileServerDownload", "_syncFileServerUpload", "_informationForSiteUpload" };
            MainForm form = null;
            try
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
                OptionManager.Load(null);
                settings();
                OptionManager.Save();
                form = TestHome.OpenMainForm();
                Wait(() => loaders.All(x => TestHome.Get<object>(form, x) != null));
                foreach (var name in loaders)
                {
                    var loader = TestHome.Get<object>(form, name);
                    loader.GetType().GetField("periodInSeconds").SetValue(loader, 1);
                }
                body(form);
            }
            finally
            {
                if (form != null)
                {
                    // The loaders' loops run for the life of the program: end them and close their connections.
                    var running = loaders.Select(x => TestHome.Get<object>(form, x)).Where(x => x != null).ToList();
                    running.ForEach(x => x.GetType().GetField("_totalstop").SetValue(x, true));
                    Thread.Sleep(1500);
                    running.ForEach(x => ((IDisposable)x).Dispose());
                    form.Dispose();
                }
                File.WriteAllBytes(SettingsFile(), saved);
                OptionManager.Load(null);
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private static string SettingsFile()
        {
            return Path.Combine(OptionManager.GetAppDataFolder(), "appConfigServer.xml");
        }

        private static void Wait(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < until, "не дождались");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>The blocks of an exchange file: 8-byte length, zip, SyncContainer XML.</summary>
        private static XmlDocument[] ReadBlocks(string file)
        {
            var bytes = File.ReadAllBytes(file);
            var result = new List<XmlDocument>();
            for (var at = 0; at < bytes.Length;)
            {
                var length = (int)BitConverter.ToInt64(bytes, at);
                var xml = new XmlDocument();
                xml.LoadXml(Encoding.UTF8.GetString(ZipMethods.Extract(new MemoryStream(bytes, at + 8, length)).ToArray()));
                result.Add(xml);
                at += 8 + length;
            }
            return result.ToArray();
        }
    }
}

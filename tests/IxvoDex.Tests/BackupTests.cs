using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ICSharpCode.SharpZipLib.Zip;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.DAL.Common;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// The backup tab: backup, restore and the copy for sending through SMO's stand-in and the SQL Server
    /// stand-in (BACKUP/RESTORE DATABASE), its settings, and the cleanup of old backup files.
    /// </summary>
    [Collection("settings")]
    public class BackupTests
    {
        /// <summary>
        /// J12: "Резервирование" writes Archive_db_date_... .bak into the chosen folder, shows its progress and
        /// lists it; "Восстановление" of the copy focused in the list (its second row) brings back that copy's rows.
        /// </summary>
        [Fact]
        public void BackupThenRestoreFromTheTab()
        {
            var dir = UseFolder();
            TestHome.SetOption(252, "0");
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    var list = TestHome.Get<BackupOptionEditViewModel>(form, "_viewModel").BackupList;
                    var texts = Run(() => TestHome.Call(form, "btnBackup_Click", null, EventArgs.Empty), t => list.Count == 1);

                    Assert.Contains("Резервирование успешно выполнено.", texts);
                    var file = Path.GetFileName(Directory.GetFiles(dir).Single());
                    Assert.Matches("^Archive_" + OptionManager.DatabaseName + @"_date_\d\d_\d\d_\d{4}_\d\d_\d\d_\d\d\.bak$", file);
                    Assert.Equal(100, TestHome.Get<ProgressBarControl>(form, "Progress").Position);
                    Assert.EndsWith(" успешно", TestHome.Get<Label>(form, "lblBackupStatusMessage").Text);

                    // A second copy (its name a second later) holds option 252 = "1", the first "0".
                    Thread.Sleep(1000);
                    TestHome.SetOption(252, "1");
                    Run(() => TestHome.Call(form, "btnBackup_Click", null, EventArgs.Empty), t => list.Count == 2);
                    TestHome.SetOption(252, "2");
                    var grid = (DataGridView)TestHome.Get<Control>(form, "gcData").Controls[0];
                    grid.CurrentCell = grid[0, 1];
                    var expected = Path.GetFileName(((BackupItem)list[1]).Path) == file ? "0" : "1";
                    texts = Run(() => TestHome.Call(form, "btnRestore_Click", null, EventArgs.Empty), t => t.Count == 2);

                    Assert.Equal(new[] { "Вы уверены, что хотите восстановить базу данных?", "Востановление успешно выполнено." }, texts);
                    Assert.Equal(expected, Option(252));
                }
            }
            finally
            {
                TestHome.SetOption(252, "0");
                Drop(dir);
            }
        }

        /// <summary>
        /// J12 with the copies kept in the server's own backup folder: the chosen copy is restored in place
        /// and is still there afterwards.
        /// </summary>
        [Fact]
        public void RestoreFromTheServersBackupFolderKeepsTheCopy()
        {
            TestHome.Use();
            OptionManager.Load();
            var dir = new Server(new ServerConnection(OptionManager.ServerName, OptionManager.AdminLogin, OptionManager.AdminPassword)).BackupDirectory;
            OptionManager.FolderBackup = dir;
            OptionManager.Save();
            var before = Directory.GetFiles(dir);
            string file = null;
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    var list = TestHome.Get<BackupOptionEditViewModel>(form, "_viewModel").BackupList;
                    var count = list.Count;
                    Run(() => TestHome.Call(form, "btnBackup_Click", null, EventArgs.Empty), t => list.Count > count);
                    file = Directory.GetFiles(dir).Except(before).Single();
                    var grid = (DataGridView)TestHome.Get<Control>(form, "gcData").Controls[0];
                    grid.CurrentCell = grid[0, list.Cast<BackupItem>().ToList().FindIndex(x => x.Path == file)];
                    var texts = Run(() => TestHome.Call(form, "btnRestore_Click", null, EventArgs.Empty), t => t.Count == 2);

                    Assert.Equal("Востановление успешно выполнено.", texts.Last());
                    Assert.True(File.Exists(file));
                }
            }
            finally
            {
                if (file != null)
                {
                    File.Delete(file);
                }
                OptionManager.Load();
                OptionManager.FolderBackup = null;
                OptionManager.Save();
            }
        }

        /// <summary>
        /// J12: "Подготовка к отправке" makes baseForSend\BaseForSend.zip holding Send_db.bak (the database's
        /// backup); "Проверить права доступа" reports a login the server refuses.
        /// </summary>
        [Fact]
        public void PrepareForSendingAndRightsCheck()
        {
            TestHome.Use();
            var zip = Path.Combine(AdministrationDAO.GetAppDataFolder(), "baseForSend", "BaseForSend.zip");
            using (var form = TestHome.OpenMainForm())
            {
                // Opening the folder afterwards needs a desktop shell, which Mono lacks here.
                Exception error = null;
                var texts = Run(() => error = Record.Exception(() => TestHome.Call(form, "btnPrepearDBForSend_Click", null, EventArgs.Empty)), t => true);

                Assert.True(error == null || error is Win32Exception, error?.ToString());
                Assert.Equal(new[] { "Подготовка базы выполненна успешно." }, texts);
                using (var archive = new ZipFile(zip))
                {
                    var entry = archive.Cast<ZipEntry>().Single();
                    Assert.Equal("Send_" + OptionManager.DatabaseName + ".bak", entry.Name);
                    Assert.True(entry.Size > 1000);
                }

                var password = OptionManager.AdminPassword;
                OptionManager.AdminPassword = "wrong";
                try
                {
                    texts = Run(() => TestHome.Call(form, "btnCheckBackupRights_Click", null, EventArgs.Empty), t => true);
                }
                finally
                {
                    OptionManager.AdminPassword = password;
                }
                Assert.StartsWith("Ошибка при проверке доступа " + Environment.NewLine + "Login failed", texts.Single());
            }
        }

        /// <summary>
        /// J13: the folder switch and path, period, time, re-indexing, the backup job's option 251 and the
        /// third-party flag (option 252) are saved from the tab and shown again by a new window; a folder name
        /// with an ampersand is kept in the settings file as XML text.
        /// </summary>
        [Fact]
        public void SettingsAreSavedAndShownAgain()
        {
            var root = UseFolder();
            var dir = Directory.CreateDirectory(Path.Combine(root, "Копии & архив")).FullName;
            OptionManager.FolderBackup = null;
            OptionManager.Save();
            var next = new DateTime(2027, 3, 4, 21, 30, 0);
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    Assert.False(TestHome.Get<CheckEdit>(form, "checkEdit1").Checked);
                    TestHome.Get<CheckEdit>(form, "checkEdit1").Checked = true;
                    TestHome.Get<ButtonEdit>(form, "tePath").EditValue = dir;
                    TestHome.Get<SpinEdit>(form, "spinEdit1").EditValue = 3m;
                    TestHome.Get<DateTimePicker>(form, "dateTimePicker1").Value = next;
                    TestHome.Get<CheckEdit>(form, "checkEdit3").EditValue = true;
                    TestHome.Get<CheckEdit>(form, "ceThirdPartySolution").Checked = true;
                    var toggle = TestHome.Get<CheckButton>(form, "btnBackupService");
                    toggle.Checked = true;
                    Assert.Equal("1", Option(251));
                    Assert.True(TestHome.Get<Thread>(form, "_autoBackup").IsAlive);
                    toggle.Checked = false;
                    Assert.Equal("0", Option(251));
                    Assert.False(TestHome.Get<Thread>(form, "_autoBackup").IsAlive);
                }
                Assert.Equal("1", Option(252));
                using (var form = TestHome.OpenMainForm())
                {
                    Assert.True(TestHome.Get<CheckEdit>(form, "checkEdit1").Checked);
                    Assert.Equal(dir, TestHome.Get<ButtonEdit>(form, "tePath").Text);
                    Assert.Equal(3m, TestHome.Get<SpinEdit>(form, "spinEdit1").Value);
                    Assert.Equal(next, TestHome.Get<DateTimePicker>(form, "dateTimePicker1").Value);
                    Assert.True((bool)TestHome.Get<CheckEdit>(form, "checkEdit3").EditValue);
                    Assert.True(TestHome.Get<CheckEdit>(form, "ceThirdPartySolution").Checked);
                }
            }
            finally
            {
                TestHome.SetOption(251, "1");
                TestHome.SetOption(252, "0");
                Drop(root);
            }
        }

        /// <summary>
        /// J14: the cleanup toggle, its age and period, the manual delete (both prompts answered OK) of the
        /// backups older than the age but the newest of them, and the state monitor.
        /// </summary>
        [Fact]
        public void CleanupDeletesOldBackupsAndShowsItsState()
        {
            var dir = UseFolder();
            var files = new[] { Backup(dir, -40), Backup(dir, -35), Backup(dir, -1) };
            State("<BackupClearStatistics><State>Выполнено</State><LastDate>2024-05-06T07:08:00</LastDate>" +
                "<NextClearDate>2024-05-13T07:08:00</NextClearDate></BackupClearStatistics>");
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    TestHome.Get<SpinEdit>(form, "spinEditBackupsClearAge").Value = 20;
                    TestHome.Get<SpinEdit>(form, "spinEditBackupsClearPeriod").Value = 7;
                    var toggle = TestHome.Get<CheckButton>(form, "btnBackupClearService");
                    toggle.Checked = true;
                    OptionManager.Load();
                    Assert.True(OptionManager.IsBackupClearEnabled);
                    Assert.Equal(20, OptionManager.BackupClearAge);
                    Assert.Equal(7, OptionManager.BackupClearPeriod);
                    Assert.True(TestHome.Get<Thread>(form, "_autoBackupClear").IsAlive);

                    var texts = Run(() => TestHome.Call(form, "btnClearBackups_Click", null, EventArgs.Empty), t => !File.Exists(files[0]));

                    Assert.Equal("Найдено файлов: 1. Продолжить?", texts.Last());
                    Assert.Equal(files.Skip(1).OrderBy(x => x), Directory.GetFiles(dir).OrderBy(x => x));
                    OptionManager.Load();
                    Assert.Equal(DateTime.Today.AddDays(7), OptionManager.NextBackupClearDate.Value.Date);

                    TestHome.Call(form, "StatisticBackupClear");
                    Assert.Equal("Выполнено", TestHome.Get<Label>(form, "statusBackupClearService").Text);
                    Assert.Equal("06.05.2024 07:08", TestHome.Get<Label>(form, "labelLastBackupClearDateService").Text);
                    Assert.Equal("13.05.2024 07:08", TestHome.Get<Label>(form, "labelNextBackupClearDateService").Text);
                    toggle.Checked = false;
                    OptionManager.Load();
                    Assert.False(OptionManager.IsBackupClearEnabled);
                    Assert.False(TestHome.Get<Thread>(form, "_autoBackupClear").IsAlive);
                }
            }
            finally
            {
                State(null);
                Drop(dir);
            }
        }

        /// <summary>
        /// Old means written more than BackupClearAge (30) days ago, here by a minute either side of it; the
        /// newest old file always stays. Files are given oldest first, in minutes past the age.
        /// </summary>
        [Theory]
        [InlineData(new[] { 1, -1 }, 0)]
        [InlineData(new[] { 600, 1, -1, -40000 }, 1)]
        [InlineData(new[] { 30000, 20000, 10000 }, 2)]
        public void OldBackupsAreTheOlderThanTheAgeButTheNewestOfThem(int[] minutes, int deleted)
        {
            var dir = UseFolder();
            OptionManager.BackupClearAge = 30;
            OptionManager.Save();
            var files = minutes.Select(m => Backup(dir, -30, -m)).ToList();
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    Run(() => TestHome.Get<BackupOptionEditViewModel>(form, "_viewModel").ClearOutdatedBackups(), t => true);
                }
                Assert.Equal(files.Skip(deleted).OrderBy(x => x), Directory.GetFiles(dir).OrderBy(x => x));
            }
            finally
            {
                Drop(dir);
            }
        }

        /// <summary>
        /// The list shows each *_date_dd_MM_yyyy_HH_mm_ss.bak of the folder by its date, and skips other files.
        /// </summary>
        [Fact]
        public void ListShowsBackupsByTheirDate()
        {
            var dir = UseFolder();
            File.WriteAllText(Path.Combine(dir, "Archive_Db_date_05_03_2024_14_07_09.bak"), "");
            File.WriteAllText(Path.Combine(dir, "Archive_Db_date_31_12_2023_23_59_00.bak"), "");
            File.WriteAllText(Path.Combine(dir, "other.bak"), "");
            File.WriteAllText(Path.Combine(dir, "Archive_Db_date_05_03_2024_14_07_09.txt"), "");
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    var list = TestHome.Get<BackupOptionEditViewModel>(form, "_viewModel").BackupList;
                    Assert.Equal(new[] { "Резервная копия от 05.03.2024 14:07:09", "Резервная копия от 31.12.2023 23:59:00" },
                        list.Cast<BackupItem>().Select(x => x.Name).OrderBy(x => x));
                }
            }
            finally
            {
                Drop(dir);
            }
        }

        /// <summary>
        /// A folder of this test's own as the chosen backup folder.
        /// </summary>
        private static string UseFolder()
        {
            TestHome.Use();
            var dir = Path.Combine(Path.GetTempPath(), "ixvodex-backups-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            OptionManager.Load();
            OptionManager.FolderBackup = dir;
            OptionManager.Save();
            return dir;
        }

        private static void Drop(string dir)
        {
            Directory.Delete(dir, true);
            OptionManager.Load();
            OptionManager.FolderBackup = null;
            OptionManager.Save();
        }

        /// <summary>
        /// A backup file written the given days (and minutes) ago; under Mono a file's creation time is its
        /// last write time.
        /// </summary>
        private static string Backup(string dir, int days, int minutes = 0)
        {
            var date = DateTime.Now.AddDays(days).AddMinutes(minutes);
            var file = Path.Combine(dir, string.Format("Archive_Db_date_{0:dd_MM_yyyy_HH_mm_ss}.bak", date));
            File.WriteAllText(file, "");
            File.SetLastWriteTime(file, date);
            return file;
        }

        private static string Option(long id)
        {
            using (var db = TestHome.Db())
            {
                return new RegionOptionDAO(db).Get(id).ValueData;
            }
        }

        private static void State(string xml)
        {
            using (var db = TestHome.Db())
            {
                db.Database.ExecuteSqlCommand("DELETE FROM [dbo].[WindowsGTNExpertServiceState] WHERE [Id] = {0}", 11L);
                if (xml != null)
                {
                    db.Database.ExecuteSqlCommand("INSERT INTO [dbo].[WindowsGTNExpertServiceState] ([Id], [XML]) VALUES ({0}, {1})", 11L, xml);
                }
            }
        }

        /// <summary>
        /// Runs a handler, then pumps the window's messages until done (the workers come back through Invoke),
        /// answering OK to each message box, on any thread; returns the texts of the boxes.
        /// </summary>
        private static List<string> Run(Action action, Func<List<string>, bool> done)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                action();
                var until = DateTime.Now.AddSeconds(60);
                do
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                while ((!done(texts) || Application.OpenForms.Cast<Form>().Any(f => f.Modal)) && DateTime.Now < until);
            }
            return texts;
        }
    }
}

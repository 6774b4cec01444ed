/*
 * Exercises the cleanup of notifications and SMEV log rows, both through the main form's tab and
 * by calling the cleaner directly. Each test inserts rows with ids from 9901 up, dated relative to
 * now, then checks which of them survive. The finally blocks delete those ids again, so rows
 * already in the tables are left alone. Toggle checks that a switch both saves its setting and
 * starts or stops its worker thread, and Answer closes the message boxes a handler opens.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.GTNExpert.DAL.NSI;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// Shares the collection with the backup tests, which also change OptionManager settings, so
    /// xUnit does not run them side by side.
    /// </summary>
    [Collection("settings")]
    public class CleanupTests
    {
        /// <summary>
        /// J33: the toggle saves its setting and starts/stops the monitor; the manual clean (prompt
        /// answered OK) deletes the notifications older than the saved age and shows the count left.
        /// </summary>
        [Fact]
        public void NotificationsCleanDeletesOldRowsAndShowsCounts()
        {
            TestHome.Use();
            // With an age of 30, row 9901 (40 days old) counts as outdated and row 9902 (20 days
            // old) stays.
            OptionManager.NotificationsAutocleanAge = 30;
            OptionManager.Save();
            Insert("NotificationSet", "CreateDate", 9901, -40);
            Insert("NotificationSet", "CreateDate", 9902, -20);
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    var count = TestHome.Get<Label>(form, "notificationsNumber");
                    // The label shows the count of every row in the table, not only the rows
                    // inserted here.
                    Assert.Equal(Count("NotificationSet").ToString(), count.Text);
                    Toggle(form, "btnNotificationsCleanService", "_autoNotificationClean", () => OptionManager.IsNotificationsAutocleanEnabled);

                    // The handler asks for confirmation, and answering OK lets the delete go
                    // ahead.
                    Answer(DialogResult.OK, () => TestHome.Call(form, "simpleButton3_Click_1", null, EventArgs.Empty));

                    Assert.Equal(new long[] { 9902 }, Ids("NotificationSet"));
                    Assert.Equal(Count("NotificationSet").ToString(), count.Text);
                }
            }
            finally
            {
                Delete("NotificationSet");
            }
        }

        /// <summary>
        /// J34: the settings are saved from the tab, the toggle works as for notifications, the
        /// count shows, and the form's cleaner removes the SMEV log rows older than the saved age.
        /// </summary>
        [Fact]
        public void SmevLogsCleanSavesSettingsAndDeletesOldRows()
        {
            TestHome.Use();
            // Once the age is saved as 10 below, row 9901 (11 days old) is outdated and row 9902
            // (9 days old) is not.
            Insert("SMEVLogSet", "RecordDate", 9901, -11);
            Insert("SMEVLogSet", "RecordDate", 9902, -9);
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    Assert.Equal(Count("SMEVLogSet").ToString(), TestHome.Get<Label>(form, "smevLogsNumber").Text);
                    TestHome.Get<SpinEdit>(form, "spinEditSmevLogsCleanAge").Value = 10;
                    TestHome.Get<SpinEdit>(form, "spinEditSmevLogsCleanPeriod").Value = 3;
                    // Saving shows a message box, which Answer closes.
                    Answer(DialogResult.OK, () => TestHome.Call(form, "sbSaveSmevLogsClean_Click", null, EventArgs.Empty));
                    OptionManager.Load();
                    Assert.Equal(10, OptionManager.SmevAutocleanAge);
                    Assert.Equal(3, OptionManager.PeriodSmevClean);
                    Toggle(form, "btnSmevLogsCleanService", "_autoSmevLogsClear", () => OptionManager.IsSmevAutocleanEnabled);

                    // The cleaner is called at once with the saved age, so the test does not wait
                    // for the monitor thread's period.
                    TestHome.Get<OutdatedEntitiesCleaner>(form, "SmevLogsAutocleaner").ClearOutdatedEntities(OptionManager.SmevAutocleanAge);

                    Assert.Equal(new long[] { 9902 }, Ids("SMEVLogSet"));
                }
            }
            finally
            {
                Delete("SMEVLogSet");
            }
        }

        /// <summary>
        /// Rows older than the age (by a minute) go; rows younger than it (by a minute) stay.
        /// </summary>
        [Fact]
        public void AgeRuleAtItsBoundary()
        {
            // For an age of 7 days, 9901 is one minute past it and 9902 is one minute short of it.
            Insert("NotificationSet", "CreateDate", 9901, -7, -1);
            Insert("NotificationSet", "CreateDate", 9902, -7, 1);
            try
            {
                using (var db = TestHome.Db())
                {
                    new OutdatedEntitiesCleaner(new NotificationDAO(db)).ClearOutdatedEntities(7);
                }
                Assert.Equal(new long[] { 9902 }, Ids("NotificationSet"));
            }
            finally
            {
                Delete("NotificationSet");
            }
        }

        /// <summary>
        /// The setting is reloaded after each click because the toggle writes it to storage. The
        /// thread is checked straight after unchecking, so the toggle must have stopped it by the
        /// time that call returns.
        /// </summary>
        private static void Toggle(MainForm form, string button, string thread, Func<bool> setting)
        {
            var toggle = TestHome.Get<CheckButton>(form, button);
            toggle.Checked = true;
            OptionManager.Load();
            Assert.True(setting());
            Assert.True(TestHome.Get<Thread>(form, thread).IsAlive);
            toggle.Checked = false;
            OptionManager.Load();
            Assert.False(setting());
            Assert.False(TestHome.Get<Thread>(form, thread).IsAlive);
        }

        /// <summary>
        /// Runs a handler and answers the message box it shows.
        /// </summary>
        private static void Answer(DialogResult answer, Action action)
        {
            // The modal box pumps messages while it is open, so Tick runs inside it and sets the
            // answer on every modal form. The timer is disposed once the handler returns.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        dialog.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
        }

        private static void Insert(string table, string column, long id, int days, int minutes = 0)
        {
            using (var db = TestHome.Db())
            {
                // Only the id and the date column are filled. The names are joined into the SQL
                // text while the values go in as parameters.
                db.Database.ExecuteSqlCommand("INSERT INTO [dbo].[" + table + "] ([Id], [" + column + "]) VALUES ({0}, {1})",
                    id, DateTime.Now.AddDays(days).AddMinutes(minutes));
            }
        }

        private static long[] Ids(string table)
        {
            using (var db = TestHome.Db())
            {
                // Only ids from 9901 up are read, ascending, so the result compares directly with
                // the expected array.
                return db.ExecuteQuery<long>("SELECT [Id] FROM [dbo].[" + table + "] WHERE [Id] >= {0} ORDER BY [Id]", 9901L).ToArray();
            }
        }

        private static int Count(string table)
        {
            using (var db = TestHome.Db())
            {
                return db.ExecuteQuery<int>("SELECT CAST(COUNT(*) AS int) FROM [dbo].[" + table + "]").Single();
            }
        }

        private static void Delete(string table)
        {
            using (var db = TestHome.Db())
            {
                // Uses the same id threshold as Ids, so only this class's test rows are removed.
                db.Database.ExecuteSqlCommand("DELETE FROM [dbo].[" + table + "] WHERE [Id] >= {0}", 9901L);
            }
        }
    }
}

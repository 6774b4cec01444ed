/*
 * These tests check the main window's synchronization journal by calling its private members
 * through TestHome's reflection helpers. WithJournal opens a MainForm, inserts three log rows with
 * ids 9901 to 9903 dated just after now, polls once, and runs the given check. Its finally block
 * deletes those rows and the row the first test writes. The tests cover repeated polling, row
 * colours by log type, the inspectorate filter after the database check, and the settings dialog.
 * They share the settings file and the database.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Core.Data;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// The "settings" collection disables parallelization, so these tests never run at the same
    /// time as each other while they change the shared settings and rows.
    /// </summary>
    [Collection("settings")]
    public class SyncJournalTests
    {
        /// <summary>
        /// J7: a poll (RefreshSyncLogs, as the 10-second timer calls it) adds the rows written since the start,
        /// once each across polls, to the current-messages grid, a row that the program writes
        /// (dated to the tick) among them.
        /// </summary>
        [Fact]
        public void PollShowsRowsNewerThanTheStart()
        {
            WithJournal(form =>
            {
                using (var db = TestHome.Db())
                {
                    // This row is dated two seconds ahead, so it comes after the rows WithJournal
                    // dated about one second ahead.
                    new SynchronizationLogDAO(db).Add(new SynchronizationLog
                    {
                        RecordDate = DateTime.Now.AddSeconds(2),
                        RecordText = "Тест журнала программы",
                        SynchronizationLogType = db.DbSet<SynchronizationLogType>().First(x => x.Id == 14),
                        Inspectorate = db.DbSet<Inspectorate>().First(x => x.Code == 0)
                    });
                    db.SaveChanges();
                }
                TestHome.Call(form, "RefreshSyncLogs");
                // A second poll would add a row it had already shown, which the Assert.Single
                // below would catch.
                TestHome.Call(form, "RefreshSyncLogs");
                var logs = TestHome.Get<BindingList<SynchronizationLogView>>(form, "Logs");
                Assert.Single(logs, l => l.RecordText == "Тест журнала программы");
                // The rows are dated 10, 20 and 30 ms after the start, so they appear in id order.
                Assert.Equal(new long[] { 9901, 9902, 9903 }, logs.Where(l => l.Id >= 9901).Select(l => l.Id).ToArray());
                Assert.Equal("Ошибка приложения", logs.First(l => l.Id == 9901).SynchronizationLogType);
                Assert.Equal(logs.Count, TestHome.Get<GridView>(form, "gridView1").RowCount);
            });
        }

        /// <summary>
        /// Errors are red, system messages yellow, actions white.
        /// </summary>
        [Fact]
        public void RowsAreColouredByLogType()
        {
            WithJournal(form =>
            {
                var view = TestHome.Get<GridView>(form, "gridView1");
                Color ColourOf(long id)
                {
                    // The row handle is looked up by id because the test assumes no grid order.
                    var handle = Enumerable.Range(0, view.RowCount).First(h => ((SynchronizationLogView)view.GetRow(h)).Id == id);
                    // A fresh AppearanceObject means the BackColor read back can only have been
                    // set by the handler.
                    var e = new RowStyleEventArgs(handle, new AppearanceObject());
                    TestHome.Call(form, "gvData_RowStyle", view, e);
                    return e.Appearance.BackColor;
                }
                Assert.Equal(Color.Red, ColourOf(9901));
                Assert.Equal(Color.Yellow, ColourOf(9902));
                Assert.Equal(Color.White, ColourOf(9903));
            });
        }

        /// <summary>
        /// Picking an inspectorate in the list that the database check fills leaves only its rows.
        /// </summary>
        [Fact]
        public void InspectorateFilterLeavesItsRows()
        {
            WithJournal(form =>
            {
                // Only Delegate is known here, so BeginInvoke is reached by reflection, with false
                // and no callback.
                var check = TestHome.Get<Delegate>(form, "_myAsyncDelegateConnect");
                var result = (IAsyncResult)check.GetType().GetMethod("BeginInvoke").Invoke(check, new object[] { false, null, null });
                // Waiting first and then calling CallbackConnect by hand makes the callback run on
                // this thread before the combo box is used.
                result.AsyncWaitHandle.WaitOne();
                TestHome.Call(form, "CallbackConnect", result);
                // WithJournal wrote 9901 and 9903 for inspectorate code 1 and 9902 for code 0.
                TestHome.Get<ComboBox>(form, "cbInspectorateNow").SelectedValue = 1;

                var view = TestHome.Get<GridView>(form, "gridView1");
                var shown = Enumerable.Range(0, view.RowCount).Select(h => (SynchronizationLogView)view.GetRow(h)).ToList();
                Assert.All(shown, l => Assert.Equal(1, l.InspectorateCode));
                Assert.Equal(new long[] { 9901, 9903 }, shown.Where(l => l.Id >= 9901).Select(l => l.Id).ToArray());
            });
        }

        /// <summary>
        /// J4: the options button opens the settings dialog; saving it writes the settings file, and
        /// the labels and the database check follow the new values.
        /// </summary>
        [Fact]
        public void SettingsDialogSavesConnectionSettings()
        {
            // Use runs first, so OptionManager reads from the temporary home before the port is
            // saved.
            TestHome.Use();
            // WriteStandInSettings does not set ServicePort, so the finally block puts the old
            // port back itself.
            var port = OptionManager.ServicePort;
            try
            {
                using (var form = TestHome.OpenMainForm())
                using (var timer = new Timer { Interval = 200 })
                {
                    // Windows Forms timer ticks run on this thread's message loop, so they reach
                    // the dialog while button3_Click is still running.
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<SettingsForm>().FirstOrDefault();
                        // Ticks that fire before the dialog opens find nothing and do nothing.
                        if (dialog != null)
                        {
                            TestHome.Get<TextBox>(dialog, "tbDatabaseName").Text = "gtn_nowhere";
                            TestHome.Get<TextBox>(dialog, "tbServicePort").Text = "15999";
                            TestHome.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                        }
                    };
                    timer.Start();
                    TestHome.Call(form, "button3_Click", null, EventArgs.Empty);
                    // Stopping the timer keeps later ticks from acting on a dialog that opens
                    // afterwards.
                    timer.Stop();

                    // Load rereads the file, so the asserts check what was saved and not just the
                    // values held in memory.
                    OptionManager.Load();
                    Assert.Equal("gtn_nowhere", OptionManager.DatabaseName);
                    Assert.Equal("15999", OptionManager.ServicePort);
                    Assert.Equal("gtn_nowhere", TestHome.Get<Label>(form, "labelBaseName").Text);
                    Assert.Null(TestHome.Call(form, "RefreshStatusConnect", false));
                }
            }
            finally
            {
                OptionManager.ServicePort = port;
                // This rewrites the settings file from the environment values, replacing
                // gtn_nowhere, so later tests reach the database again.
                TestHome.WriteStandInSettings();
            }
        }

        /// <summary>
        /// Opens the main window, then writes an error (inspectorate 1), a system message
        /// (inspectorate 0) and an action (inspectorate 1) as the sync service does, and polls once.
        /// </summary>
        private static void WithJournal(Action<MainForm> check)
        {
            try
            {
                // Disposing the form at the end of this block runs the cleanup that OpenMainForm
                // registered through EndWithTheWindow.
                using (var form = TestHome.OpenMainForm())
                {
                    using (var db = TestHome.Db())
                    {
                        // Apart by more than a datetime's 1/300 s, so that their order by date is theirs.
                        var start = DateTime.Now.AddSeconds(1);
                        // Each entry holds an id, a log type id and an inspectorate code.
                        foreach (var row in new[] { new object[] { 9901L, 117L, 1 }, new object[] { 9902L, 10L, 0 }, new object[] { 9903L, 1L, 1 } })
                        {
                            // Raw SQL sets the explicit ids and looks up the inspectorate by its
                            // Code; if no inspectorate has that code, no row is inserted. For
                            // example, row 9902 is dated start plus 20 ms.
                            db.Database.ExecuteSqlCommand("INSERT INTO [dbo].[SynchronizationLogSet] ([Id], [RecordText], [RecordDate], [SynchronizationLogType_Id], [Inspectorate_Id])"
                                + " SELECT {0}, {1}, {2}, {3}, [Id] FROM [dbo].[InspectorateSet] WHERE [Code] = {4}",
                                row[0], "Тест журнала " + row[0], start.AddMilliseconds(10 * ((long)row[0] - 9900)), row[1], row[2]);
                        }
                    }
                    // This one poll loads the rows before the check runs.
                    TestHome.Call(form, "RefreshSyncLogs");
                    check(form);
                }
            }
            finally
            {
                using (var db = TestHome.Db())
                {
                    // This also removes the row written by PollShowsRowsNewerThanTheStart, and it
                    // runs even when a check fails.
                    db.Database.ExecuteSqlCommand("DELETE FROM [dbo].[SynchronizationLogSet] WHERE [Id] >= {0} OR [RecordText] = {1}", 9901L, "Тест журнала программы");
                }
            }
        }
    }
}

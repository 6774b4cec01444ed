using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace IxvoDex.Tests
{
    [Collection("settings")]
    public class MainFormTests
    {
        /// <summary>
        /// J1: the constructor reads the payment options 203-205 and the region code (77 in the
        /// seed, which attaches the EPGU SMEV 3 tab) from the region database.
        /// </summary>
        [Fact]
        public void ConstructorReadsRegionOptionsAndRegionCode()
        {
            TestHome.SetOption(203, "1");
            TestHome.SetOption(204, "7");
            TestHome.SetOption(205, "30");
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    Assert.Equal("Автозапросы включены", TestHome.Get<Label>(form, "labelRequestPaymentsByChargeStatus").Text);
                    Assert.Equal("30", TestHome.Get<Label>(form, "labelRequestPaymentsByChargePeriod").Text);
                    Assert.Equal("7", TestHome.Get<Label>(form, "labelRequestPaymentsByChargePeriodQuery").Text);
                    Assert.Same(TestHome.Get<TabControl>(form, "tabControl3"), TestHome.Get<TabPage>(form, "tabPage14").Parent);
                }
            }
            finally
            {
                TestHome.SetOption(203, "0");
                TestHome.SetOption(204, "14");
                TestHome.SetOption(205, "60");
            }
        }

        /// <summary>
        /// J1: Program.Main runs the window; an exception of one of its handlers ("Сохранить изменения"
        /// of the reports tab with an empty SMTP port) shows the exception dialog, and after Ignore the
        /// window goes on.
        /// </summary>
        [Fact]
        public void HandlerExceptionShowsTheDialogAndIgnoreGoesOn()
        {
            TestHome.Use();
            var before = Application.OpenForms.Cast<Form>().ToList();
            var program = typeof(MainForm).Assembly.GetType("IxvoDex.Program");
            var thread = new Thread(() => program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            MainForm form = null;
            try
            {
                form = Wait(() => Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => !before.Contains(f) && f.IsHandleCreated));
                TestHome.EndWithTheWindow(form);
                form.BeginInvoke((Action)(() =>
                {
                    // The window's message loop hands a handler's exception on as this does.
                    try
                    {
                        TestHome.Get<TextEdit>(form, "dataTextEdit6").EditValue = "";
                        TestHome.Call(form, "simpleButton2_Click", null, EventArgs.Empty);
                    }
                    catch (FormatException ex)
                    {
                        Application.OnThreadException(ex);
                    }
                }));
                var dialog = Wait(() => Application.OpenForms.OfType<ThreadExceptionDialog>().FirstOrDefault());
                dialog.BeginInvoke((Action)(() => dialog.DialogResult = DialogResult.Ignore));
                Wait(() => dialog.IsDisposed || !dialog.Visible ? dialog : null);

                // The window goes on: its loop answers, and its poll shows the database.
                Assert.True(thread.IsAlive);
                Wait(() => (string)form.Invoke((Func<string>)(() => TestHome.Get<Label>(form, "labelBaseStatus").Text)) == "Доступна" ? form : null);
            }
            finally
            {
                if (form != null && thread.IsAlive)
                {
                    form.Invoke((Action)Application.ExitThread);
                }
                thread.Join(10000);
                Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                    program.GetMethod("ShowThreadException", BindingFlags.Static | BindingFlags.NonPublic));
            }
        }

        private static T Wait<T>(Func<T> find) where T : class
        {
            T found = null;
            for (var until = DateTime.Now.AddSeconds(30); (found = find()) == null && DateTime.Now < until;)
            {
                Thread.Sleep(100);
            }
            Assert.NotNull(found);
            return found;
        }
    }
}

using System;
using System.IO;
using System.Reflection;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.DAL.Common;
using IxvoDex;
using Xunit;

namespace IxvoDex.Tests
{
    [CollectionDefinition("settings", DisableParallelization = true)]
    public class SettingsCollection
    {
    }

    /// <summary>
    /// Points the program's settings folder at a temporary home and the settings at the stand-ins
    /// that stubs/start runs (address and password from its environment, as .ci/run sets them),
    /// and reaches the form's private members as its handlers do.
    /// </summary>
    public static class TestHome
    {
        private static bool _done;

        public static void Use()
        {
            if (_done)
            {
                return;
            }
            var home = Path.Combine(Path.GetTempPath(), "ixvodex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            // The program opens one window; the tests open many in one process, each with its own
            // calls to the services, which would queue behind the two connections a host gets.
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            _done = true;
            WriteStandInSettings();
        }

        public static void WriteStandInSettings()
        {
            OptionManager.ServerName = "127.0.0.1," + (Environment.GetEnvironmentVariable("IXVODEX_DB_PORT") ?? "14330");
            OptionManager.DatabaseName = Environment.GetEnvironmentVariable("IXVODEX_DB_NAME") ?? "GTNExpert";
            OptionManager.AdminLogin = "sa";
            OptionManager.AdminPassword = Environment.GetEnvironmentVariable("IXVODEX_DB_PASSWORD") ?? "Stand-in-1";
            OptionManager.Save();
        }

        public static UnitOfWork Db()
        {
            Use();
            return new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin,
                OptionManager.AdminPassword);
        }

        public static void SetOption(long id, string value)
        {
            using (var unitOfWork = Db())
            {
                var option = new RegionOptionDAO(unitOfWork).Get(id);
                if (option == null)
                {
                    option = unitOfWork.DbSet<RegionOption>().Add(new RegionOption { Id = id });
                }
                option.ValueData = value;
                unitOfWork.SaveChanges();
            }
        }

        /// <summary>
        /// The main window as Program.Main makes it, with its handle created.
        /// </summary>
        public static MainForm OpenMainForm()
        {
            Use();
            var form = new MainForm();
            var handle = form.Handle;
            EndWithTheWindow(form);
            return form;
        }

        /// <summary>
        /// Disposing the window then does what closing it and ending the process do: its FormClosed
        /// handler runs and the three exchange loops stop and give back their connections.
        /// </summary>
        public static void EndWithTheWindow(MainForm form)
        {
            form.Disposed += (s, e) =>
            {
                Call(form, "MainForm_FormClosed", form, null);
                foreach (var name in new[] { "_syncFileServerDownload", "_syncFileServerUpload", "_informationForSiteUpload" })
                {
                    object worker = null;
                    for (var i = 0; i < 100 && (worker = Get<object>(form, name)) == null; i++)
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                    if (worker != null)
                    {
                        worker.GetType().GetField("_totalstop").SetValue(worker, true);
                        Get<System.Data.SqlClient.SqlConnection>(worker, "_connection").Close();
                    }
                }
            };
        }

        public static T Get<T>(object target, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            var type = target.GetType();
            var field = type.GetField(name, flags);
            return (T)(field != null ? field.GetValue(target) : type.GetProperty(name, flags).GetValue(target));
        }

        public static object Call(object target, string method, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            try
            {
                return target.GetType().GetMethod(method, flags).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}

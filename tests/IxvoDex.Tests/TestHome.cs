using System;
using System.IO;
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
    /// that stubs/start runs (address and password from its environment, as .ci/run sets them).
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
    }
}

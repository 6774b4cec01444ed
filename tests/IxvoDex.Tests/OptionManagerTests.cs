/*
 * Checks that OptionManager.Save and Load round-trip the static settings through
 * appConfigServer.xml in the application data folder. Plain values come back unchanged, and both
 * passwords come back although neither appears in the file's text. When the file no longer parses,
 * its value is recovered from a spare copy, the damaged text is kept as
 * backup/appConfigServerDamaged.xml, and the main file is written again.
 */
using System;
using System.IO;
using IxvoDex;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// J2: the settings file written by OptionManager.Save is read back by Load.
    /// </summary>
    [Collection("settings")]
    public class OptionManagerTests
    {
        private static string SettingsFile
        {
            get { return Path.Combine(OptionManager.GetAppDataFolder(), "appConfigServer.xml"); }
        }

        [Fact]
        public void SaveThenLoadGivesBackTheSettingsWithPasswordsEncrypted()
        {
            TestHome.Use();
            OptionManager.ServerName = "127.0.0.1,1";
            OptionManager.DatabaseName = "Region42";
            OptionManager.AdminLogin = "manager";
            OptionManager.AdminPassword = "пароль-1";
            OptionManager.PasswordService = "secret-2";
            OptionManager.ServicePort = "15001";
            OptionManager.UseUpload = true;
            OptionManager.FolderUpload = "upload-folder";
            OptionManager.Save();

            // The raw text is searched for the two passwords, so the test fails if either is
            // stored as plain text.
            var text = File.ReadAllText(SettingsFile);
            Assert.DoesNotContain("пароль-1", text);
            Assert.DoesNotContain("secret-2", text);

            // These fields are cleared so each later check proves the value came from the file.
            // AdminLogin is not cleared, so its check only shows Load left it as "manager".
            OptionManager.ServerName = OptionManager.DatabaseName = OptionManager.AdminPassword = null;
            OptionManager.PasswordService = OptionManager.FolderUpload = null;
            OptionManager.UseUpload = false;
            OptionManager.Load();

            Assert.Equal("127.0.0.1,1", OptionManager.ServerName);
            Assert.Equal("Region42", OptionManager.DatabaseName);
            Assert.Equal("manager", OptionManager.AdminLogin);
            Assert.Equal("пароль-1", OptionManager.AdminPassword);
            Assert.Equal("secret-2", OptionManager.PasswordService);
            Assert.Equal("15001", OptionManager.ServicePort);
            Assert.True(OptionManager.UseUpload);
            Assert.Equal("upload-folder", OptionManager.FolderUpload);
            TestHome.WriteStandInSettings();
        }

        [Fact]
        public void DamagedFileIsReadFromTheSpareCopyAndKept()
        {
            TestHome.Use();
            OptionManager.DatabaseName = "FromSpare";
            OptionManager.Save();
            // The main file now holds unterminated XML, so "FromSpare" can only come from the copy
            // left by the Save just before.
            File.WriteAllText(SettingsFile, "<damaged");

            OptionManager.DatabaseName = null;
            OptionManager.Load();

            Assert.Equal("FromSpare", OptionManager.DatabaseName);
            var backup = Path.Combine(OptionManager.GetAppDataFolder(), "backup");
            Assert.Equal("<damaged", File.ReadAllText(Path.Combine(backup, "appConfigServerDamaged.xml")));
            // After recovery, the main file again holds the recovered value.
            Assert.Contains("FromSpare", File.ReadAllText(SettingsFile));
            TestHome.WriteStandInSettings();
        }
    }
}

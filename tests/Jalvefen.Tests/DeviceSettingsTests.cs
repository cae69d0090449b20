/*
 * Exercises SetupVersion, BetaTester, PTUpdater, License and LibraryLog against a device layout
 * like the one the pass-thru setup leaves. Each instance gets a fresh folder and its own HKLM key:
 * the constructor writes a library path under bin, a PTUpdater folder holding checkin2.ini, the
 * Setup version 3.12 and the updater's InstallDir. Dispose removes that key tree but leaves the
 * folder in place. One test touches the shared HKCU pass-thru key instead, and it restores that
 * key itself.
 */
using System;
using System.IO;
using Jalvefen.Passthru.Utility;
using Jalvefen.Passthru.Utility.Classes;
using Microsoft.Win32;
using Xunit;

namespace Jalvefen.Tests
{
    /// <summary>
    /// The Utility's classes on a device key as the pass-thru setup writes it; each test removes
    /// the key it wrote.
    /// </summary>
    public class DeviceSettingsTests : IDisposable
    {
        private readonly string folder = TestProcess.NewFolder();
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so each test instance writes a key
        /// that no other run sees.
        /// </summary>
        private readonly string subKey = @"SOFTWARE\Jalvefen test " + Guid.NewGuid().ToString("N");
        private string KeyName => @"HKEY_LOCAL_MACHINE\" + subKey;
        private string Library => Path.Combine(folder, "bin", "library.dll");
        private string UpdaterFolder => Path.Combine(folder, "PTUpdater");
        private string Checkin => Path.Combine(UpdaterFolder, "checkin2.ini");

        public DeviceSettingsTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Library));
            Directory.CreateDirectory(UpdaterFolder);
            // The [Log] section also holds a path= line, so the test at 757 can check that only
            // the path under [Net] is rewritten, with every other line kept in order.
            File.WriteAllText(Checkin, "[Net]\npath=/passthru/common\nport=21\n[Log]\npath=/var/log\n");
            Registry.SetValue(KeyName, "FunctionLibrary_path", Library);
            // Registry.SetValue stores an int as a DWORD. Together with SetupMinor, 3 and 12 read
            // back as "3.12".
            Registry.SetValue(KeyName + @"\Setup", "SetupMajor", 3);
            Registry.SetValue(KeyName + @"\Setup", "SetupMinor", 12);
            Registry.SetValue(KeyName + @"\PTUpdater", "InstallDir", UpdaterFolder);
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(subKey, false);
        }

        [Fact]
        public void TheSetupVersionTakesTheDescriptionBesideTheLibraryFolder()
        {
            // The description sits in the folder above bin, where the library lives. Both a
            // missing file and "." leave the version bare, while any other text is appended after
            // a space.
            string description = Path.Combine(folder, "validation_status.info");

            Assert.Equal("3.12", SetupVersion.Read(KeyName));
            File.WriteAllText(description, ".");
            Assert.Equal("3.12", SetupVersion.Read(KeyName));
            File.WriteAllText(description, "beta 2");
            Assert.Equal("3.12 beta 2", SetupVersion.Read(KeyName));
        }

        [Fact]
        public void TheUpdateTypeFollowsTheChannelInCheckin2Ini()
        {
            // The channel /passthru/common reads as Release, common_betatester as Beta and
            // common_test as Alfa.
            Assert.Equal(BetaTester.UpdateTypes.Release, BetaTester.GetUpdateType(KeyName));

            IniFileHelper.WriteValue("Net", "path", "/passthru/common_betatester", Checkin);
            Assert.Equal(BetaTester.UpdateTypes.Beta, BetaTester.GetUpdateType(KeyName));

            IniFileHelper.WriteValue("Net", "path", "/passthru/common_test", Checkin);
            Assert.Equal(BetaTester.UpdateTypes.Alfa, BetaTester.GetUpdateType(KeyName));
            Assert.Equal(new[] { "[Net]", "path=/passthru/common_test", "port=21", "[Log]", "path=/var/log" }, File.ReadAllLines(Checkin));
        }

        [Fact]
        public void WithoutCheckin2IniTheChannelIsUnknownAndStaysUnset()
        {
            File.Delete(Checkin);
            // BetaTester.UpdateType is static, so it is pinned here, keeping whatever an earlier
            // test left from deciding the result.
            BetaTester.UpdateType = BetaTester.UpdateTypes.Release;

            Assert.Equal(BetaTester.UpdateTypes.Unknown, BetaTester.GetUpdateType(KeyName));
            Assert.False(BetaTester.SetBetaTester(KeyName, true));
            Assert.False(BetaTester.IsBetaTester());
            // A failed SetBetaTester must not create the missing checkin2.ini.
            Assert.False(File.Exists(Checkin));
        }

        [Fact]
        public void WithoutItsProgramTheUpdaterDoesNotStart()
        {
            // The updater folder holds checkin2.ini but no PTUPdater.exe, so Start reports false.
            Assert.False(PTUpdater.Start(KeyName));
        }

        [Fact]
        public void TheLicenceTextIsInTheLanguageAskedElseInTheDefaultOne()
        {
            // Before the license folder exists, the text is empty rather than an error.
            Assert.Equal(string.Empty, License.ReadLicense(Library, "it-IT"));

            Directory.CreateDirectory(Path.Combine(folder, "license"));
            File.WriteAllText(Path.Combine(folder, "license", "en-GB.txt"), "Licence");
            File.WriteAllText(Path.Combine(folder, "license", "it-IT.txt"), "Licenza");

            Assert.Equal("Licenza", License.ReadLicense(Library, "it-IT"));
            // There is no fr-FR.txt, so the en-GB text is returned.
            Assert.Equal("Licence", License.ReadLicense(Library, "fr-FR"));
        }

        [Fact]
        public void TheLibraryLogFolderIsKeptForTheUser()
        {
            // This value lives in the shared HKEY_CURRENT_USER key, not in the test key, so the
            // old value is saved now and the finally block puts it back or deletes it.
            string logWritePath = (string)Registry.GetValue(PublicMembers.HKEY_CURRENT_USER_PASSTHRU_FULLPATH, "LogWritePath", null);
            try
            {
                Assert.True(LibraryLog.SetLogPath(folder));
                Assert.Equal(folder, Registry.GetValue(PublicMembers.HKEY_CURRENT_USER_PASSTHRU_FULLPATH, "LogWritePath", null));
            }
            finally
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PublicMembers.HKEY_CURRENT_USER_PASSTHRU))
                {
                    if (logWritePath == null)
                    {
                        // With false, DeleteValue does not throw when the value is already absent.
                        key.DeleteValue("LogWritePath", false);
                    }
                    else
                    {
                        key.SetValue("LogWritePath", logWritePath);
                    }
                }
            }
        }
    }
}

/*
 * End-to-end tests that start the Utility under mono through UtilityRun, each with a folder,
 * registry and home of its own. They drive its windows by title pattern and by clicks at fixed
 * window coordinates. Most tests first accept the licence and wait for the page asking for a VCI.
 * Some then plug a VCI with the Vci command and answer the boot warning. User registry values are
 * checked with retries, as they reach disk with a delay. Tests in one xUnit collection do not run
 * in parallel, so only one Utility is on the display at a time.
 */
using System.IO;
using System.Threading;
using Xunit;

namespace Jalvefen.Tests
{
    /// <summary>
    /// The Utility's jobs from its start, one window on the display at a time.
    /// </summary>
    [Collection("Utility windows")]
    public class UtilityTests
    {
        private const string Licence = "^Licence$";
        private const string WaitForVci = "^Connect the VCI to a USB port";
        /// <summary>
        /// Titles are matched as regular expressions, so the parentheses are escaped. The page of a
        /// VCI plugged by "plug boot" is titled with port COM3.
        /// </summary>
        private const string VciPage = @"^USB Serial Port \(COM3\)$";

        private static void AcceptLicence(UtilityRun utility)
        {
            // The click at this point of the licence window accepts it, which the wait for the VCI
            // page then confirms.
            utility.Click(utility.WaitForWindow(Licence), 149, 522);
            utility.WaitForWindow(WaitForVci);
        }

        private static string MainWindow(UtilityRun utility) => utility.WaitForWindow("^Jalvefen Pass-Thru Utility v");

        /// <summary>
        /// Plugs a VCI in boot mode, then waits for its page and answers the boot warning.
        /// </summary>
        private static void PlugAVciInBootMode(UtilityRun utility)
        {
            utility.Vci("plug boot");
            utility.WaitForWindow(VciPage);
            // The VCI page shows first, and the boot warning over it is closed with Return before
            // the tests go on.
            utility.Key(utility.WaitForWindow("^Warning$", dialog: true), "Return");
        }

        [Fact]
        public void WithoutAPassthruDeviceTheUtilityShowsAnErrorAndExitsWithPassThruNotInstalled()
        {
            using (var utility = new UtilityRun(installPassthru: false))
            {
                // Without the pass-thru installation an Error window shows. After it is closed,
                // the process must end with exit code 252.
                utility.Start("-lang=en-GB");
                utility.Key(utility.WaitForWindow("^Error$"), "Return");

                Assert.Equal(252, utility.WaitForExit());
            }
        }

        [Fact]
        public void TheUserKeyIsMadeFromTheDeviceSetupAndRefreshedWhenTheSetupVersionChanges()
        {
            using (var utility = new UtilityRun())
            {
                utility.Start();
                utility.WaitForWindow(Licence);
                // The first start writes the user key before the licence is answered: SetupMinor
                // 12, Language 2057, License 0 and a log path in the installation's logs folder.
                utility.AssertUserValue("12", UtilityRun.UserKey + @"\setup", "SetupMinor");
                utility.AssertUserValue("2057", UtilityRun.UserKey + @"\setup", "Language");
                utility.AssertUserValue("0", UtilityRun.UserKey + @"\setup", "License");
                utility.AssertUserValue(Path.Combine(utility.Installation, "logs"), UtilityRun.UserKey, "LogWritePath");
                // Dispose kills the running Utility but the same UtilityRun is reused, so its
                // folder, registry and home carry over to the next Start.
                utility.Dispose();

                // Raising the device setup's SetupMinor to 13 and turning LogWrite on in the
                // machine key makes the next start refresh the user key. The Setup v.3.13 window
                // and the copied values show this.
                utility.SetMachineValue(UtilityRun.DeviceKey + @"\setup", "SetupMinor", "int", "13");
                utility.SetMachineValue(UtilityRun.DeviceKey, "LogWrite", "string", "1");
                utility.Start();
                AcceptLicence(utility);
                utility.WaitForWindow("^Setup v.3.13$");

                utility.AssertUserValue("13", UtilityRun.UserKey + @"\setup", "SetupMinor");
                utility.AssertUserValue("1", UtilityRun.UserKey, "LogWrite");
            }
        }

        [Fact]
        public void AnOlderInstalledDiagnosisFirmwareGetsTheLocalOneAndDecliningTheLicenceCloses()
        {
            using (var utility = new UtilityRun())
            {
                string apps = Path.Combine(utility.Root, "apps");
                string installed = Path.Combine(apps, "diagapp", "data", "autodia", "firmware");
                string skipped = Path.Combine(apps, "common", "data", "autodia", "firmware");
                Directory.CreateDirectory(Path.Combine(utility.Folder, "firmware"));
                File.WriteAllText(Path.Combine(utility.Folder, "firmware", "txxcx_1_0_22_0.bin"), "new");
                File.WriteAllText(Path.Combine(utility.Folder, "firmware", "txxcx_1_0_9_0.bin"), "old");
                Directory.CreateDirectory(installed);
                Directory.CreateDirectory(skipped);
                File.WriteAllText(Path.Combine(installed, "txxcx_1_0_10_0.bin"), "installed");
                File.WriteAllText(Path.Combine(skipped, "txxcx_1_0_10_0.bin"), "installed");
                utility.SetMachineValue(@"software\texaidc5\diagapp", "InstallDir", "string", apps + "/");
                utility.SetMachineValue(@"software\texaidc5\common", "InstallDir", "string", apps + "/");

                utility.Start();
                string licence = utility.WaitForWindow(Licence);
                string copy = Path.Combine(installed, "txxcx_1_0_22_0.bin");
                // The copy happens while the licence shows, so its file is polled up to 40 times
                // at 250 ms, 10 s, before the licence is declined.
                for (int i = 0; i < 40 && !File.Exists(copy); i++)
                {
                    Thread.Sleep(250);
                }
                // This point of the licence window declines it; the Utility then exits with 0 and
                // License stays 0.
                utility.Click(licence, 447, 523);

                Assert.Equal(0, utility.WaitForExit());
                Assert.Equal("new", File.ReadAllText(copy));
                Assert.False(File.Exists(Path.Combine(skipped, "txxcx_1_0_22_0.bin")));
                utility.AssertUserValue("0", UtilityRun.UserKey + @"\setup", "License");
            }
        }

        [Fact]
        public void AcceptingTheLicenceWaitsForTheVciAndTheNextStartGoesStraightOn()
        {
            using (var utility = new UtilityRun())
            {
                utility.Start();
                AcceptLicence(utility);
                // The eight-second pause checks that the waiting page stays up, not only that it
                // appeared.
                Thread.Sleep(8000);

                Assert.True(utility.HasWindow(WaitForVci));
                utility.AssertUserValue("1", UtilityRun.UserKey + @"\setup", "License");
                utility.Dispose();

                // With License now 1, the second start goes straight to the VCI wait and shows no
                // licence window.
                utility.Start();
                utility.WaitForWindow(WaitForVci);
                Assert.False(utility.HasWindow(Licence));
            }
        }

        [Fact]
        public void ChoosingItalianReloadsEveryPageAndIsKeptForTheNextStart()
        {
            using (var utility = new UtilityRun())
            {
                Directory.CreateDirectory(Path.Combine(utility.Folder, "firmware"));
                utility.Start();
                AcceptLicence(utility);
                string main = MainWindow(utility);
                // Two clicks at window coordinates open a menu and pick Italian. After that the
                // waiting page and the settings window show Italian titles.
                utility.Click(main, 97, 13);
                utility.Click(main, 120, 60);

                utility.WaitForWindow("^Collegare la VCI a una porta USB");
                utility.WaitForWindow("^Impostazioni$");
                // The Language value changes to 1040, and because it is kept, the next start opens
                // in Italian.
                utility.AssertUserValue("1040", UtilityRun.UserKey + @"\setup", "Language");
                utility.Dispose();

                utility.Start();
                utility.WaitForWindow("^Collegare la VCI a una porta USB");
            }
        }

        [Fact]
        public void TheAboutBoxShowsAndExitAsksFirst()
        {
            using (var utility = new UtilityRun())
            {
                utility.Start();
                AcceptLicence(utility);
                string main = MainWindow(utility);
                // These clicks open the about box, titled with the program name and no version.
                // Return closes it, and the one-second pause lets it disappear before the check.
                utility.Click(main, 171, 13);
                utility.Click(main, 190, 36);
                utility.Key(utility.WaitForWindow("^Jalvefen Pass-Thru Utility$"), "Return");
                Thread.Sleep(1000);
                Assert.False(utility.HasWindow("^Jalvefen Pass-Thru Utility$"));

                utility.Click(main, 30, 13);
                utility.Click(main, 63, 44);
                // Exit asks for confirmation first; answering with Return ends the process with 0.
                utility.Key(utility.WaitForWindow("^Confirm exit$"), "Return");

                Assert.Equal(0, utility.WaitForExit());
            }
        }

        [Fact]
        public void APluggedVciOpensItsPageUnpluggingWaitsAgainAndTwoVcisAreRefused()
        {
            using (var utility = new UtilityRun())
            {
                utility.Start();
                AcceptLicence(utility);
                PlugAVciInBootMode(utility);
                // A VCI in boot mode opens the Boot mode view in place of the waiting page.
                utility.WaitForWindow("^Boot mode$");
                Assert.False(utility.HasWindow(WaitForVci));

                utility.Vci("unplug");
                utility.WaitForWindow(WaitForVci);
                Assert.False(utility.HasWindow(VciPage));

                PlugAVciInBootMode(utility);
                // With one VCI already plugged, a second one on COM4 raises a warning. Afterwards
                // the Utility is back at the waiting page and shows no VCI page.
                utility.Vci("plug passthru COM4");
                utility.Key(utility.WaitForWindow("^Warning$", dialog: true), "Return");
                Assert.True(utility.HasWindow(WaitForVci));
                Assert.False(utility.HasWindow(VciPage));
            }
        }

        [Fact]
        public void ThePassthruDllPageShowsTheDeviceAndKeepsTheLibraryLogSwitchForTheUser()
        {
            using (var utility = new UtilityRun())
            {
                utility.Start();
                AcceptLicence(utility);
                PlugAVciInBootMode(utility);
                string main = MainWindow(utility);
                // This click opens the pass-thru DLL page. It shows the device name with its
                // vendor, and the paths of the library and its config program in the
                // installation's bin folder.
                utility.Click(main, 105, 290);

                utility.WaitForWindow("^JALVEFEN NAVIGATOR TXT, Jalvefen S.p.A.$");
                utility.WaitForWindow("^" + Path.Combine(utility.Installation, "bin", "JalvefenNavigatorTxt.dll") + "$");
                utility.WaitForWindow("^" + Path.Combine(utility.Installation, "bin", "JalvefenNavigatorTxtConfig.exe") + "$");
                // Each click at this point flips the library log switch and writes LogWrite to the
                // user key, first 1 and then 0.
                utility.Click(main, 300, 325);
                utility.AssertUserValue("1", UtilityRun.UserKey, "LogWrite");
                utility.Click(main, 300, 325);
                utility.AssertUserValue("0", UtilityRun.UserKey, "LogWrite");
            }
        }

        [Fact]
        public void TheBetaTesterTickSetsTheChannelAndOnlyAStartedUpdateClosesTheUtility()
        {
            using (var utility = new UtilityRun())
            {
                string updater = Path.Combine(utility.Installation, "PTUpdater");
                string checkin = Path.Combine(updater, "checkin2.ini");
                utility.Start();
                AcceptLicence(utility);
                PlugAVciInBootMode(utility);
                string main = MainWindow(utility);
                // Opens the update page, where the tick at 320,165 switches the beta tester
                // channel written into checkin2.ini.
                utility.Click(main, 105, 450);

                utility.Click(main, 320, 165);
                utility.Key(utility.WaitForWindow("^Beta tester$", dialog: true), "Return");
                // Ticking asks in a Beta tester box and writes the betatester path. The Utility
                // stays open because no update exists for that channel yet.
                Assert.Equal(new[] { "[Net]", "path=/passthru/common_betatester" }, File.ReadAllLines(checkin));
                Thread.Sleep(5000);
                Assert.True(utility.HasWindow("^Jalvefen Pass-Thru Utility v"));

                // Unticking writes the common path back without asking.
                utility.Click(main, 320, 165);
                Thread.Sleep(1000);
                Assert.False(utility.HasWindow("^Beta tester$", dialog: true));
                Assert.Equal(new[] { "[Net]", "path=/passthru/common" }, File.ReadAllLines(checkin));

                // Once setup.exe exists in the beta channel's folder, ticking and confirming
                // starts the update, and the Utility exits with 0.
                Directory.CreateDirectory(Path.Combine(updater, "passthru", "common_betatester"));
                File.WriteAllText(Path.Combine(updater, "passthru", "common_betatester", "setup.exe"), "update");
                utility.Click(main, 320, 165);
                utility.Key(utility.WaitForWindow("^Beta tester$", dialog: true), "Return");

                Assert.Equal(0, utility.WaitForExit());
            }
        }
    }
}

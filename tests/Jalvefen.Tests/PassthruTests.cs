/*
 * Checks the helpers that pick the newest firmware file in a folder and parse a version from a
 * file name, and the ordering of FirmwareVersion. Also checks that PassthruDetect.ListDevices
 * reads a pass-thru device from the machine registry. The registry test writes a device key of its
 * own and deletes it in finally.
 */
using System;
using System.IO;
using System.Linq;
using Jalvefen.Passthru.Utility;
using Jalvefen.Passthru.Utility.Classes;
using Jalvefen.Passthru.Utility.Classes.Passthru;
using Microsoft.Win32;
using Xunit;

namespace Jalvefen.Tests
{
    public class PassthruTests
    {
        [Fact]
        public void TheHighestFirmwareVersionInTheFolderWins()
        {
            string folder = TestProcess.NewFolder();
            foreach (string name in new[] { "fwpt_1_0_9_0.bin", "fwpt_1_0_22_0.bin", "fwpt_1_0_3_7.bin", "fwpt_beta.bin", "txxcx_9_0_0_0.bin" })
            {
                File.WriteAllText(Path.Combine(folder, name), name);
            }

            string file = VersionComparer.GetMaxUpdateFile(folder, "fwpt_", ".bin", '_');
            var newest = new FirmwareVersion(new Version(VersionComparer.GetVersion(file, "fwpt_", '_', '.', "0.0.0.0")), file);

            Assert.Equal(Path.Combine(folder, "fwpt_1_0_22_0.bin"), file);
            Assert.Equal(new Version(1, 0, 22, 0), newest.CurrentVersion);
            // A default FirmwareVersion orders below the found one, and the operators order by
            // version.
            Assert.True(new FirmwareVersion() < newest);
            Assert.True(newest > new FirmwareVersion(new Version(1, 0, 9, 0), "fwpt_1_0_9_0.bin"));
        }

        [Fact]
        public void AMissingFolderOrANameThatIsNoVersionGivesNothing()
        {
            Assert.Equal(string.Empty, VersionComparer.GetMaxUpdateFile(Path.Combine(TestProcess.NewFolder(), "missing"), "fwpt_", ".bin", '_'));
            Assert.Equal("0.0.0.0", VersionComparer.GetVersion("fwpt_1_2.bin", "fwpt_", '_', '.', "0.0.0.0"));
            Assert.Equal("0.0.0.0", VersionComparer.GetVersion("txxcx_1_0_0_0.bin", "fwpt_", '_', '.', "0.0.0.0"));
        }

        [Fact]
        public void ListDevicesReadsTheRegisteredDeviceWithItsProtocols()
        {
            // A new Guid in the key name keeps this device apart from any other registered device,
            // and ListDevices must pick it out by its Name value.
            string deviceKey = @"SOFTWARE\PassThruSupport.04.04\Test device " + Guid.NewGuid().ToString("N");
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(deviceKey))
                {
                    key.SetValue("Name", "Jalvefen Navigator TXT test");
                    key.SetValue("Vendor", "Jalvefen");
                    key.SetValue("FunctionLibrary", "/opt/passthru/bin/library.dll");
                    key.SetValue("CAN", 2, RegistryValueKind.DWord);
                    key.SetValue("ISO15765", 1, RegistryValueKind.DWord);
                    key.SetValue("LogWrite", "1");
                }

                PassthruDevice device = PassthruDetect.ListDevices().Single(x => x.Name == "Jalvefen Navigator TXT test");

                Assert.Equal("Jalvefen", device.Vendor);
                Assert.Equal("/opt/passthru/bin/library.dll", device.FunctionLibrary);
                Assert.Equal(2, device.CAN_Channels);
                Assert.Equal(1, device.ISO15765_Channels);
                // The key has no J1850PWM value, so that count reads as 0; LogWrite stored as the
                // string "1" reads as true.
                Assert.Equal(0, device.J1850PWM_Channels);
                Assert.True(device.LogWrite);
                Assert.Equal("Jalvefen", Registry.GetValue(device.RegistryKeyName, "Vendor", null));
            }
            finally
            {
                // With false, DeleteSubKeyTree does not throw if the key was never made.
                Registry.LocalMachine.DeleteSubKeyTree(deviceKey, false);
            }
        }
    }
}

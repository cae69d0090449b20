/*
 * Checks VciInfo equality and hashing, the serial-number rule for dual CAN and single-wire CAN,
 * and the multihub check on vendor and product IDs. It also checks the detector's reported mode as
 * VCIs are plugged and unplugged. The detector test points HOME at a new folder so the Vci command
 * and the detector work on a device set of their own, and restores HOME in finally. Detect runs
 * its Vci commands first, then starts a fresh detector and returns its first event as text.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Jalvefen.Passthru.VciDetector;
using Xunit;

namespace Jalvefen.Tests
{
    public class VciDetectorTests
    {
        [Fact]
        public void VciInfoEqualityLooksOnlyAtNameComPortAndHardwareId()
        {
            // a and sameDevice differ in SerialNumber and VciMode yet are equal with the same hash
            // code, so equality ignores these properties. A different port or hardware ID makes
            // two VciInfo objects unequal.
            var a = new VciInfo("VCI", "COM3", new List<string> { "USB\\VID_0403&PID_B2E2" }) { SerialNumber = "DNF1", VciMode = VciInfo.VciModes.Boot };
            var sameDevice = new VciInfo("VCI", "COM3", new List<string> { "USB\\VID_0403&PID_B2E2" }) { SerialNumber = "TXT2", VciMode = VciInfo.VciModes.Diagnosis };
            var otherPort = new VciInfo("VCI", "COM4", new List<string> { "USB\\VID_0403&PID_B2E2" });
            var otherHardware = new VciInfo("VCI", "COM3", new List<string> { "USB\\VID_0403&PID_B2F3" });

            Assert.True(a == sameDevice);
            Assert.True(a != otherPort);
            Assert.False(a.Equals(otherHardware));
            Assert.False(a.Equals(null));
            Assert.Equal(a.GetHashCode(), sameDevice.GetHashCode());
            // Two default VciInfo objects are equal and hash alike, so unset fields do not break
            // equality.
            Assert.True(new VciInfo().Equals(new VciInfo()));
            Assert.Equal(new VciInfo().GetHashCode(), new VciInfo().GetHashCode());
        }

        [Theory]
        [InlineData(null, null)]
        [InlineData("dnf000001", true)]
        [InlineData("DNR000001", true)]
        [InlineData("DN1AT000092", true)]
        [InlineData("TXT000001", false)]
        public void DualCanAndSingleWireCanDependsOnTheSerialNumberPrefix(string serialNumber, bool? expected)
        {
            var vci = new VciInfo { SerialNumber = serialNumber };

            Assert.Equal(expected, vci.DualCanAndSingleWireCanAvailable());
        }

        [Fact]
        public void IsMultihubNeedsTheHubVendorAndProductIgnoringCase()
        {
            // Vendor and product must both match, compared without regard to case, and a null
            // VciInfo gives false.
            Assert.True(VciHelper.IsMultihub(new VciInfo { VID = "32b3", PID = "d1a6" }));
            Assert.False(VciHelper.IsMultihub(new VciInfo { VID = "32B3", PID = "B2E2" }));
            Assert.False(VciHelper.IsMultihub(new VciInfo { VID = "0403", PID = "D1A6" }));
            Assert.False(VciHelper.IsMultihub(null));
        }

        /// <summary>
        /// The detector as the Utility makes it, over the devices that the VCI stand-in plugs in a
        /// home of the test's own. It reports only once the devices have stayed the same for
        /// three scans, 2.5 s apart.
        /// </summary>
        [Fact]
        public void TheModeFollowsTheMixOfSerialAndHidEntriesAndTwoVcisAreAnError()
        {
            string home = Environment.GetEnvironmentVariable("HOME");
            Environment.SetEnvironmentVariable("HOME", TestProcess.NewFolder());
            try
            {
                // Plugged devices carry over from step to step. Boot and then diagnosis report on
                // COM3, an unplug followed by a pass-thru VCI reports COM5, and a second pass-thru
                // VCI on COM6 gives an error.
                Assert.Equal("NoVci", Detect());
                Assert.Equal("Boot COM3", Detect("plug boot"));
                Assert.Equal("Diagnosis COM3", Detect("plug diagnosis"));
                Assert.Equal("PassthruSupposed COM5", Detect("unplug", "plug passthru COM5"));
                Assert.Equal("TooMuchSerialPortVci", Detect("plug passthru COM6"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
            }
        }

        private static string Detect(params string[] commands)
        {
            foreach (string command in commands)
            {
                Assert.Equal(0, TestProcess.RunMono(Path.Combine(TestProcess.OutputFolder, "Vci.exe"), command, 60000));
            }
            var results = new BlockingCollection<string>();
            // Each call makes and disposes its own detector, so the result is that detector's
            // first report.
            using (IVciDetector detector = VciDetectorFactory.CreateVciDetectorOnlyTxxCortex())
            {
                detector.VciDetected += vci => results.Add(vci.VciMode + " " + vci.ComPort);
                detector.ErrorReceived += error => results.Add(error.ToString());
                Stopwatch watch = Stopwatch.StartNew();
                detector.StartDiscovery();
                Assert.True(results.TryTake(out string result, 60000));
                // Three scans 2500 ms apart take at least 7500 ms, so an earlier report fails,
                // with the result and the elapsed time in the message.
                Assert.True(watch.ElapsedMilliseconds >= 3 * 2500, result + " after " + watch.ElapsedMilliseconds + " ms");
                return result;
            }
        }
    }
}

using System.Collections.Generic;
using Jalvefen.Passthru.VciDetector;
using Xunit;

namespace Jalvefen.Tests
{
    public class VciDetectorTests
    {
        [Fact]
        public void VciInfoEqualityLooksOnlyAtNameComPortAndHardwareId()
        {
            var a = new VciInfo("VCI", "COM3", new List<string> { "USB\\VID_0403&PID_B2E2" }) { SerialNumber = "DNF1", VciMode = VciInfo.VciModes.Boot };
            var sameDevice = new VciInfo("VCI", "COM3", new List<string> { "USB\\VID_0403&PID_B2E2" }) { SerialNumber = "TXT2", VciMode = VciInfo.VciModes.Diagnosis };
            var otherPort = new VciInfo("VCI", "COM4", new List<string> { "USB\\VID_0403&PID_B2E2" });
            var otherHardware = new VciInfo("VCI", "COM3", new List<string> { "USB\\VID_0403&PID_B2F3" });

            Assert.True(a == sameDevice);
            Assert.True(a != otherPort);
            Assert.False(a.Equals(otherHardware));
            Assert.False(a.Equals(null));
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
            Assert.True(VciHelper.IsMultihub(new VciInfo { VID = "32b3", PID = "d1a6" }));
            Assert.False(VciHelper.IsMultihub(new VciInfo { VID = "32B3", PID = "B2E2" }));
            Assert.False(VciHelper.IsMultihub(new VciInfo { VID = "0403", PID = "D1A6" }));
            Assert.False(VciHelper.IsMultihub(null));
        }
    }
}

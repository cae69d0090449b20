using System.IO;
using Xunit;

namespace Jalvefen.Tests
{
    public class UtilityStartTests
    {
        [Fact]
        public void WithoutAPassthruDeviceTheUtilityShowsAnErrorAndExitsWithPassThruNotInstalled()
        {
            string home = TestProcess.NewFolder();
            bool pressed = false;

            int exitCode = TestProcess.RunMono("Jalvefen.Passthru.Utility.exe", "-lang=en-GB", 120000,
                info =>
                {
                    info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(home, "registry");
                    info.EnvironmentVariables["HOME"] = home;
                    info.EnvironmentVariables["MONO_IOMAP"] = "all";
                },
                () => pressed = TestProcess.PressReturnIn("Error", 60000));

            Assert.True(pressed);
            Assert.Equal(252, exitCode);
        }
    }
}

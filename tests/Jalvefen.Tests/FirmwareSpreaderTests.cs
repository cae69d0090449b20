/*
 * Runs the firmware spreader program under mono with one source file and three destinations, then
 * checks that it exits with 0. The two destinations whose folders exist get the source text,
 * overwriting an existing file. No folder is made for the destination whose folder is absent.
 */
using System.IO;
using Xunit;

namespace Jalvefen.Tests
{
    public class FirmwareSpreaderTests
    {
        [Fact]
        public void CopiesTheSourceToEveryDestinationWhoseFolderExists()
        {
            string root = TestProcess.NewFolder();
            string source = Path.Combine(root, "txxcx_1_0_22_0.bin");
            File.WriteAllText(source, "new firmware");
            Directory.CreateDirectory(Path.Combine(root, "a"));
            Directory.CreateDirectory(Path.Combine(root, "b"));
            File.WriteAllText(Path.Combine(root, "b", "fw.bin"), "old firmware");
            string toA = Path.Combine(root, "a", "fw.bin");
            string toMissing = Path.Combine(root, "missing", "fw.bin");
            string toB = Path.Combine(root, "b", "fw.bin");

            // All destinations go in one comma-separated argument. Each key=value pair is quoted
            // so that a path stays one argument. The run must end within 60 s.
            int exitCode = TestProcess.RunMono(Path.Combine(TestProcess.OutputFolder, "Jalvefen.Passthru.Utility.FirmwareSpreader.exe"),
                $"\"source={source}\" \"destinations={toA},{toMissing},{toB}\"", 60000);

            Assert.Equal(0, exitCode);
            Assert.Equal("new firmware", File.ReadAllText(toA));
            Assert.Equal("new firmware", File.ReadAllText(toB));
            Assert.False(Directory.Exists(Path.Combine(root, "missing")));
        }
    }
}

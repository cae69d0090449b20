using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace Jalvefen.Tests
{
    /// <summary>
    /// The Utility as a user runs it: a copy of its build folder, its own registry and home, and
    /// xdotool for the mouse and keyboard on the Xvfb display the tests run in.
    /// </summary>
    internal sealed class UtilityRun : IDisposable
    {
        public const string DeviceKey = @"software\passthrusupport.04.04\jalvefen navigator txt";
        public const string UserKey = @"software\jalvefen s.p.a.\passthrusupport.04.04\diag jalvefen - 2.0";

        private Process process;

        public string Root { get; } = TestProcess.NewFolder();
        public string Folder => Path.Combine(Root, "utility");
        public string Installation => Path.Combine(Root, "passthru");

        public UtilityRun(bool installPassthru = true)
        {
            string build = Path.GetFullPath(Path.Combine(TestProcess.OutputFolder, "..", "..", "..", "..", "..",
                "004_JalvefenPassthruUtility", "bin", Path.GetFileName(Path.GetDirectoryName(TestProcess.OutputFolder)), "net48"));
            foreach (string file in Directory.GetFiles(build, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(Folder, file.Substring(build.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            if (installPassthru)
            {
                Assert.Equal(0, TestProcess.RunMono(Path.Combine(TestProcess.OutputFolder, "PassthruInstallation.exe"), "install \"" + Installation + "\"", 60000, SetEnvironment));
            }
        }

        /// <summary>
        /// Plugs or unplugs a VCI with the stand-in's command, for this run's home.
        /// </summary>
        public void Vci(string arguments)
        {
            Assert.Equal(0, TestProcess.RunMono(Path.Combine(TestProcess.OutputFolder, "Vci.exe"), arguments, 60000, SetEnvironment));
        }

        private void SetEnvironment(ProcessStartInfo info)
        {
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(Root, "registry");
            info.EnvironmentVariables["HOME"] = Root;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
        }

        public void Start(string arguments = "")
        {
            process = TestProcess.Start("mono", "\"" + Path.Combine(Folder, "Jalvefen.Passthru.Utility.exe") + "\" " + arguments, SetEnvironment);
        }

        public int WaitForExit(int timeoutMs = 60000)
        {
            return TestProcess.WaitForExit(process, timeoutMs);
        }

        /// <summary>
        /// The first shown window whose title matches the pattern, once it shows; with dialog, only
        /// a window of its own (a message box), not a control of the same text.
        /// </summary>
        public string WaitForWindow(string titlePattern, int timeoutMs = 60000, bool dialog = false)
        {
            for (int waited = 0; waited < timeoutMs; waited += 250)
            {
                string window = Search(titlePattern, dialog).Split('\n')[0].Trim();
                if (window.Length > 0)
                {
                    Thread.Sleep(500);
                    return window;
                }
                Thread.Sleep(250);
            }
            throw new TimeoutException("no window \"" + titlePattern + "\"");
        }

        public bool HasWindow(string titlePattern, bool dialog = false)
        {
            return Search(titlePattern, dialog).Trim().Length > 0;
        }

        private static string Search(string titlePattern, bool dialog)
        {
            return Xdotool("search --onlyvisible " + (dialog ? "--maxdepth 1 " : "") + "--name \"" + titlePattern + "\"");
        }

        /// <summary>
        /// Clicks at a point of the window, in its own coordinates.
        /// </summary>
        public void Click(string window, int x, int y)
        {
            Xdotool(string.Format("mousemove --window {0} {1} {2} click 1", window, x, y));
            Thread.Sleep(500);
        }

        public void Key(string window, string key)
        {
            Xdotool(string.Format("key --window {0} {1}", window, key));
        }

        /// <summary>
        /// A value of the user key as Mono stores it (key names in lower case), or null.
        /// </summary>
        private string UserValue(string key, string name) => RegistryValue(Path.Combine(Root, ".mono", "registry", "CurrentUser"), key, name);

        /// <summary>
        /// Mono writes registry changes to disk a moment later, so the user value is read until it
        /// is the expected one or the time is up.
        /// </summary>
        public void AssertUserValue(string expected, string key, string name)
        {
            string value = UserValue(key, name);
            for (int waited = 0; waited < 15000 && value != expected; waited += 250)
            {
                Thread.Sleep(250);
                value = UserValue(key, name);
            }
            Assert.Equal(expected, value);
        }

        private static string RegistryValue(string store, string key, string name)
        {
            string file = Path.Combine(store, key.Replace('\\', '/'), "values.xml");
            return File.Exists(file)
                ? XDocument.Load(file).Root.Elements("value").Where(v => (string)v.Attribute("name") == name).Select(v => v.Value).FirstOrDefault()
                : null;
        }

        public void SetMachineValue(string key, string name, string type, string value)
        {
            string file = Path.Combine(Root, "registry", "LocalMachine", key.Replace('\\', '/'), "values.xml");
            XDocument values = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("values"));
            values.Root.Elements("value").Where(v => (string)v.Attribute("name") == name).Remove();
            values.Root.Add(new XElement("value", new XAttribute("name", name), new XAttribute("type", type), value));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            values.Save(file);
        }

        private static string Xdotool(string arguments)
        {
            using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                string output = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                return output;
            }
        }

        public void Dispose()
        {
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
            process?.Dispose();
        }
    }
}

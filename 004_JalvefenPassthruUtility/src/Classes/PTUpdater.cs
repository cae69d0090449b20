/*
 * Launches an external updater executable whose folder is read from the registry, and reports the
 * updater's exit code through a static event. Start resolves the path with GetFilePath and returns
 * false if no file exists there. Otherwise it starts the process and returns true at once, without
 * waiting for the updater to finish. The exit code arrives later through Process_Exited, which
 * casts it to EXIT_CODES and raises Exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace Jalvefen.Passthru.Utility.Classes
{
    public class PTUpdater
    {
        #region Event
        /// <summary>
        /// Process_Exited casts the raw integer exit code to this type, so a code outside this list
        /// arrives as an unnamed enum value.
        /// </summary>
        public enum EXIT_CODES : int
        {
            GENERIC_ERROR = -1,
            UPDATE_DISABLED = 0,
            START_CHECKIN_FAILED = 1,
            SETUP_INSTALLATION_FAILED = 2,
            NO_UPDATE = 3,
            UPDATE_STARTED = 4,
            UPDATE_NOT_STARTED = 5,
            ALREADY_RUNNING = 6,
        }

        public delegate void EventHandler_Exit(EXIT_CODES exitCode);
        /// <summary>
        /// Static, so one subscription hears the exit of every process started by Start. It is
        /// raised on the thread that signals process exit, not on the caller's thread.
        /// </summary>
        public static event EventHandler_Exit Exit;
        protected static void OnExit(EXIT_CODES exitCode)
        {
            if (Exit != null)
            {
                Exit(exitCode);
            }
        }
        #endregion Event

        private static string TAG = string.Format("{0, -60}", "Jalvefen.Passthru.Utility.Classes.BetaTester");

        /// <summary>
        /// Reads the InstallDir value under registryKeyName\PTUpdater and appends the executable
        /// name. A missing value yields the empty default, which gives the bare relative name
        /// "PTUPdater.exe". A missing key makes Registry.GetValue return null, so Path.Combine
        /// throws and null is returned.
        /// </summary>
        private static string GetFilePath(string registryKeyName)
        {
            string configfilePath = string.Empty;

            Log.Write(string.Format("(I) {0}, GetConfigFilePath(\"{1}\")", TAG, registryKeyName));

            try
            {
                configfilePath = (string)Registry.GetValue(registryKeyName + @"\PTUpdater", "InstallDir", string.Empty);
                configfilePath = Path.Combine(configfilePath, "PTUPdater.exe");
            }
            catch (Exception ex)
            {
                Log.Write(string.Format("(E) {0}, {1}", TAG, ex.Message));
            }

            return configfilePath;
        }

        private static void Process_Exited(object sender, EventArgs e)
        {
            using (Process process = (Process)sender)
            {
                OnExit((EXIT_CODES)process.ExitCode);
            }
        }

        public static bool Start(string registryKeyName)
        {
            string configFilePath = string.Empty;

            Log.Write(string.Format("(I) {0}, Start(\"{1}\")", TAG, registryKeyName));

            configFilePath = GetFilePath(registryKeyName);
            if (string.IsNullOrEmpty(configFilePath) || !File.Exists(configFilePath))
            {
                Log.Write(string.Format("(E) {0}, File not found \"{1}\"", TAG, configFilePath));
                return false;
            }

            ProcessStartInfo processStartInfo = new ProcessStartInfo()
            {
                FileName = configFilePath,
                WorkingDirectory = Path.GetDirectoryName(configFilePath),
            };

            Process p = new Process();
            // Without this, Process never raises Exited and no exit code would be reported.
            p.EnableRaisingEvents = true;
            p.Exited += Process_Exited;
            p.StartInfo = processStartInfo;
            // An exception thrown by Start is not caught here and reaches the caller.
            p.Start();

            return true;
        }
    }
}

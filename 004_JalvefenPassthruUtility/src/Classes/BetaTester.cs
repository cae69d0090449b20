/*
 * Reads and switches the update channel the installed updater uses by checking one setting in its
 * checkin2.ini file. GetConfigFilePath finds the file from the InstallDir value of the PTUpdater
 * subkey. GetFTPUpdatePath and SetFTPUpdatePath read or write the Net/path entry once
 * ValidateFilePath confirms the file exists. GetUpdateType maps the path it reads back onto
 * UpdateTypes. SetBetaTester writes the beta or the release path and, only if the write succeeds,
 * stores the result in the shared static UpdateType, which IsBetaTester and IsAlfaTester read
 * without touching the file.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace Jalvefen.Passthru.Utility.Classes
{
    public class BetaTester
    {
        #region const private members
        /// <summary>
        /// These three paths are the only values GetUpdateType recognises. SetBetaTester writes
        /// only the release and beta paths, never the alfa one.
        /// </summary>
        private const string FTP_UPDATE_PATH = "/passthru/common";
        private const string FTP_UPDATE_PATH_BETA_TEST = "/passthru/common_betatester";
        private const string FTP_UPDATE_PATH_ALFA_TEST = "/passthru/common_test";
        #endregion

        #region public enums
        public enum UpdateTypes
        {
            Unknown = 0,
            Release = 1,
            Beta    = 2,
            Alfa    = 3,
        }
        #endregion

        #region public static member
        /// <summary>
        /// Process-wide state that stays Unknown until code assigns it, because GetUpdateType
        /// returns a value without storing it here.
        /// </summary>
        public static UpdateTypes UpdateType = UpdateTypes.Unknown;
        #endregion


        #region private static member
        /// <summary>
        /// Left-aligned and padded to 60 characters so the text after it lines up in the log.
        /// </summary>
        private readonly static string TAG =
            String.Format("{0, -60}", "Jalvefen.Passthru.Utility.Classes.BetaTester");
        #endregion
        
        #region private static functions
        /// <summary>
        /// Returns the empty string when the file is missing or reading fails, and GetUpdateType
        /// then maps that to Unknown.
        /// </summary>
        private static string GetFTPUpdatePath(string configFilePath)
        {
            string ftpPath = String.Empty;

            Log.Write(String.Format("(I) {0}, SetUpdatePath(\"{1}\")",
                                        TAG, configFilePath)); 

            try
            {
                if (!ValidateFilePath(configFilePath))
                {
                    return ftpPath;
                }
                ftpPath = IniFileHelper.ReadValue("Net", "path", configFilePath, "");
            }
            catch (Exception ex)
            {
                Log.Write(String.Format("(E) {0}, {1}", TAG, ex.Message));
            }

            return ftpPath;
        }

        /// <summary>
        /// Rejects null, empty and nonexistent paths and logs each case. A relative path is checked
        /// against the process's current directory.
        /// </summary>
        private static bool ValidateFilePath(string filePath)
        {
            Log.Write(String.Format("(I) {0}, ValidateFilePath(\"{1}\")", TAG, filePath)); 

            if (String.IsNullOrEmpty(filePath))
            {
                Log.Write(String.Format("(E) {0}, invalid file name!", TAG));
                return false;
            }
            if (!System.IO.File.Exists(filePath))
            {
                Log.Write(String.Format("(E) {0}, \"{1}\" not exist!", TAG, filePath));
                return false;
            }

            return true;

        }

        /// <summary>
        /// Returns false without writing when the file is missing. Otherwise it returns whatever
        /// IniFileHelper.WriteValue reports, and any exception becomes false.
        /// </summary>
        private static bool SetFTPUpdatePath(string configFilePath, string ftpPath)
        {
            Log.Write(String.Format("(I) {0}, SetFTPUpdatePath(\"{1}\")",
                                        TAG, configFilePath));

            try
            {
                if (!ValidateFilePath(configFilePath))
                {
                    return false;
                }
                return IniFileHelper.WriteValue("Net", "path", ftpPath, configFilePath);
            }
            catch (Exception ex)
            {
                Log.Write(String.Format("(E) {0}, {1}", TAG, ex.Message));
                return false;
            }
        }

        private static string GetConfigFilePath(string registryKeyName)
        {
            string configFilePath = String.Empty;

            Log.Write(String.Format("(I) {0}, GetConfigFilePath(\"{1}\")",
                                        TAG, registryKeyName));

            try
            {
                // If the PTUpdater key is absent, Registry.GetValue yields null and Path.Combine
                // throws, so the method returns null. If only InstallDir is absent, the empty
                // default leaves just the relative name checkin2.ini.
                configFilePath = (string)Microsoft.Win32.Registry.GetValue(
                registryKeyName + "\\PTUpdater", "InstallDir", String.Empty);
                configFilePath = Path.Combine(configFilePath, "checkin2.ini");
            }
            catch (Exception ex)
            {
                Log.Write(String.Format("(E) {0}, {1}", TAG, ex.Message));
            }

            return configFilePath;
        }
        #endregion

        #region public static functions
        public static UpdateTypes GetUpdateType(string registryKeyName)
        {
            string ftpPath = GetFTPUpdatePath(GetConfigFilePath(registryKeyName));

            // The comparison ignores case, so a stored /PASSTHRU/COMMON still counts as Release.
            // Any other value falls through to Unknown.
            if (FTP_UPDATE_PATH_BETA_TEST.Equals(ftpPath, StringComparison.OrdinalIgnoreCase))
            {
                return UpdateTypes.Beta;
            }
            else if (FTP_UPDATE_PATH_ALFA_TEST.Equals(ftpPath, StringComparison.OrdinalIgnoreCase))
            {
                return UpdateTypes.Alfa;
            }
            else if (FTP_UPDATE_PATH.Equals(ftpPath, StringComparison.OrdinalIgnoreCase))
            {
                return UpdateTypes.Release;
            }

            return UpdateTypes.Unknown;
        }

        public static bool SetBetaTester(string registryKeyName, bool enable)
        {
            bool resOp;
            string configFilePath = String.Empty;

            configFilePath = GetConfigFilePath(registryKeyName);

            resOp = SetFTPUpdatePath(
                        configFilePath, (enable ? FTP_UPDATE_PATH_BETA_TEST : FTP_UPDATE_PATH));
            // UpdateType changes only after a successful write, so a failed call leaves the
            // previous value in place.
            if (resOp)
            {
                UpdateType = (enable ? UpdateTypes.Beta : UpdateTypes.Release);
            }

            return resOp;
        }

        public static bool IsBetaTester()
        {
            return (UpdateType == UpdateTypes.Beta);
        }

        public static bool IsAlfaTester()
        {
            return (UpdateType == UpdateTypes.Alfa);
        }
        #endregion
    }
}

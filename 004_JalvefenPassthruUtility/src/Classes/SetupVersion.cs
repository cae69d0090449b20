/*
 * Builds the setup version text shown to the user: major and minor numbers from the Setup subkey,
 * optionally followed by the text of a validation_status.info file. GetBetaFilePath locates that
 * file relative to the FunctionLibrary_path value, ValidateFilePath checks that it exists, and
 * GetBetaDescription reads it whole. A failure along that path leaves only the version.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace Jalvefen.Passthru.Utility.Classes
{
    public class SetupVersion
    {
        #region private members
        private readonly static string TAG =
            String.Format("{0, -60}", "Jalvefen.Passthru.Utility.Classes.SetupVersion");

        /// <summary>
        /// Returns the whole file content with its line breaks, or the empty string if the file is
        /// missing or reading fails.
        /// </summary>
        private static string GetBetaDescription(string betaFilePath)
        {
            string fileContent = String.Empty;

            Log.Write(String.Format("(I) {0}, GetBetaDescription(\"{1}\")", TAG, betaFilePath));

            try
            {
                if (!ValidateFilePath(betaFilePath))
                {
                    return fileContent;
                }
                using (StreamReader reader = new StreamReader(betaFilePath))
                {
                    fileContent = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Log.Write(String.Format("(E) {0}, {1}", TAG, ex.Message));
            }

            return fileContent;
        }
        private static bool ValidateFilePath(string filePath)
        {
            Log.Write(String.Format("(I) {0}, ValidateFilePath(\"{1}\")", TAG, filePath)); 

            if (String.IsNullOrEmpty(filePath))
            {
                Log.Write(String.Format("(E) {0}, invalid file name!", TAG));
                return false;
            }
            if (!File.Exists(filePath))
            {
                Log.Write(String.Format("(E) {0}, \"{1}\" not exist!", TAG, filePath));
                return false;
            }

            return true;
        }
        private static string GetBetaFilePath(string registryKeyName)
        {
            string betaFilePath = String.Empty;

            Log.Write(String.Format("(I) {0}, GetBetaFilePath(\"{1}\")", TAG, registryKeyName));

            try
            {
                // FunctionLibrary_path is read from registryKeyName itself, not from its Setup
                // subkey.
                betaFilePath = (string)Microsoft.Win32.Registry.GetValue(
                        registryKeyName, "FunctionLibrary_path", String.Empty);
                // Goes two levels up from the stored file path. C:\A\B\lib.dll gives the directory
                // C:\A\B, whose parent C:\A gets the file name, giving
                // C:\A\validation_status.info.
                betaFilePath = Directory.GetParent(Path.GetDirectoryName(betaFilePath)).FullName;
                betaFilePath = Path.Combine(betaFilePath, "validation_status.info");
            }
            catch (Exception ex)
            {
                Log.Write(String.Format("(E) {0}, {1}", TAG, ex.Message));
            }

            return betaFilePath;
        }
        #endregion

        #region public static members
        public static string Read(string registryKeyName)
        {
            Version version = null;
            string betaDescription = String.Empty;
            StringBuilder sb = new StringBuilder();

            // A missing SetupMajor or SetupMinor, or a missing Setup subkey, defaults to 0, giving
            // "0.0". Both values must be DWORDs because of the int casts.
            version = new Version(
                            (int)(Registry.GetValue((registryKeyName + "\\Setup"), "SetupMajor", 0) ?? 0),
                            (int)(Registry.GetValue((registryKeyName + "\\Setup"), "SetupMinor", 0) ?? 0)
                        );
            // ToString(2) keeps only major and minor, so 3 and 1 give "3.1".
            sb.Append(version.ToString(2));
            betaDescription = GetBetaDescription(GetBetaFilePath(registryKeyName));
            // A description of just "." counts as none, leaving the bare version. Otherwise it is
            // appended after one space, as in "3.1 beta".
            if (!String.IsNullOrEmpty(betaDescription) && !betaDescription.Equals("."))
            {
                sb.Append(" " + betaDescription);
            }

            return sb.ToString();
        }
        #endregion
    }
}

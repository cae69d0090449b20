using System;
using System.Reflection;
using Microsoft.Win32;

namespace Jalvefen.Passthru.Utility.Classes
{
    /// <summary>
    /// Copies the machine-wide setup values into the current user's key.
    /// </summary>
    public class CurrentUserRegistryManager
    {
        /// <summary>
        /// Create registry keys in the CurrentUser node in the registry editor. Put default values.
        /// This function is used when CurrentUser Registry Keys are corrupted or it is
        /// the first time user runs the library.
        /// </summary>
        private static void CreateKey()
        {
            // Default values: version 0.0, language 1040, licence not accepted, logging on, and
            // the standard log path.
            CreateKey(0, 0, 1040, 0, "1", PublicMembers.Path.LogFilePath);
        }

        /// <summary>
        /// Create registry keys in the CurrentUser node in the registry editor. Put given values
        /// for the keys.
        /// </summary>
        private static void CreateKey(int setupMajor, int setupMinor, int language, int license, string logWrite, string logWritePath)
        {
            Log.Write(string.Format("(I) {0}, CreateKey({1}, {2}, {3}, {4}, \"{5}\", \"{6}\"))", TAG, setupMajor, setupMinor, language, license, logWrite, logWritePath));

            // CreateSubKey also opens an existing key, so its values are overwritten. key.Name is
            // the full path starting with HKEY_CURRENT_USER, which Registry.SetValue needs.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(PublicMembers.HKEY_CURRENT_USER_PASSTHRU);
            // Setup values are stored as DWORD and log values as strings. Readers cast to int and
            // to string to match.
            Registry.SetValue(key.Name + "\\Setup", "SetupMajor", setupMajor, RegistryValueKind.DWord);
            Registry.SetValue(key.Name + "\\Setup", "SetupMinor", setupMinor, RegistryValueKind.DWord);
            Registry.SetValue(key.Name + "\\Setup", "Language", language, RegistryValueKind.DWord);
            Registry.SetValue(key.Name + "\\Setup", "License", license, RegistryValueKind.DWord);
            Registry.SetValue(key.Name, "LogWrite", logWrite, RegistryValueKind.String);
            Registry.SetValue(key.Name, "LogWritePath", logWritePath, RegistryValueKind.String);
            key.Close();
        }
        /// <summary>
        /// Compare LocalMachine and CurrentUser Register key values. If the values are not same, update
        /// CurrentUser Register Key with the values in the LocalMachine Key.
        /// </summary>
        public static void UpdateCurrentUserRegistryValues(string localMachineKeyName)
        {
            Version localMachineSetupVersion = null;
            Version currentUserSetupVersion = null;
            int language = 0;
            int license = 0;
            string logWrite = "0";
            string logWritePath = string.Empty;

            Log.Write(string.Format("(I) {0}, UpdateCurrentUserRegistryValues(\"{1}\")", TAG, localMachineKeyName));

            // Registry.GetValue returns null when the key is missing, so the casts throw. A value
            // of another type throws too. Either case falls to the catch below.
            try
            {
                // Read LocalMachine Values
                localMachineSetupVersion = new Version((int)Registry.GetValue(localMachineKeyName + "\\Setup", "SetupMajor", 0), (int)Registry.GetValue(localMachineKeyName + "\\Setup", "SetupMinor", 0));
                language = (int)Registry.GetValue(localMachineKeyName + "\\Setup", "Language", 0);
                license = (int)Registry.GetValue(localMachineKeyName + "\\Setup", "License", 0);
				// LogWrite is a string "0" or "1", the same as LibraryLog uses.
				logWrite = (string)Registry.GetValue(localMachineKeyName, "LogWrite", "0");
				logWritePath = (string)Registry.GetValue(localMachineKeyName, "LogWritePath", string.Empty);
                Log.Write(string.Format("(I) {0}, HKEY_LOCAL_MACHINE (Setup Version = {1}, Setup Language = {2}, Setup License = {3}, LogWrite = {4}, LogWritePath = {5}) ", TAG, localMachineSetupVersion.ToString(2), language, license, logWrite, logWritePath));

                // Read CurrentUser Version
                RegistryKey currentUserKey = Registry.CurrentUser.OpenSubKey(PublicMembers.HKEY_CURRENT_USER_PASSTHRU);
                if (currentUserKey != null)
                {
                    currentUserSetupVersion = new Version((int)Registry.GetValue(currentUserKey.Name + "\\Setup", "SetupMajor", 0), (int)Registry.GetValue(currentUserKey.Name + "\\Setup", "SetupMinor", 0));
                    Log.Write(string.Format("(I) {0}, HKEY_CURRENT_USER Setup Version = {1}", TAG, currentUserSetupVersion.ToString(2)));

                    // Compares major.minor by value. While they match, the user's own values, such
                    // as a changed LogWrite, are left alone.
                    if (localMachineSetupVersion != currentUserSetupVersion)
                    {
                        // Updating CurrentUser Version Info
                        Log.Write(string.Format("(I) {0}, Setup Versions are different between HKEY_LOCAL_MACHINE and HKEY_CURRENT_USER, need to update HKEY_CURRENT_USER", TAG));
                        // Without a kind, SetValue stores int as DWORD and string as String, the
                        // same as CreateKey. Language stays as the user has it.
                        Registry.SetValue(currentUserKey.Name + "\\Setup", "SetupMajor", localMachineSetupVersion.Major);
                        Registry.SetValue(currentUserKey.Name + "\\Setup", "SetupMinor", localMachineSetupVersion.Minor);
                        Registry.SetValue(currentUserKey.Name + "\\Setup", "License", license);
                        Registry.SetValue(currentUserKey.Name, "LogWrite", logWrite);
                        Registry.SetValue(currentUserKey.Name, "LogWritePath", logWritePath);
                    }
                    currentUserKey.Close();
                }
                else
                {
                    // Create New CurrentUser Key With The Values In LocalMachine As The Default.
                    Log.Write(string.Format("(I) {0}, Setup Versions in HKEY_CURRENT_USER not found, need to create new HKEY_CURRENT_USER", TAG));
					// A new user key takes every machine value, including Language.
					CreateKey(localMachineSetupVersion.Major, localMachineSetupVersion.Minor, language, license, logWrite, logWritePath);
                }
            }
            catch (Exception e)
            {
                // Any failure rewrites the user key with defaults and replaces existing user
                // values.
                Log.Write(string.Format("(E) {0}, {1}", TAG, e.Message));

                // Either HKEY_LOCAL_MACHINE or HKEY_CURRENT_USER Records are corrupted, create default HKEY_CURRENT_USER
                CreateKey();
            }
        }

		/// <summary>
		/// Tag for trace.
		/// </summary>
		private static string TAG = string.Format("{0, -60}", MethodBase.GetCurrentMethod().DeclaringType);
	}
}

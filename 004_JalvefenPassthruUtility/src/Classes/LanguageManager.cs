/*
 * Supplies the language choices for the utility and keeps the chosen setup language in the
 * registry. GetAvailableLanguages starts with English (United Kingdom) and adds each subfolder
 * beside the executable whose name is a culture name. AdaptLanguageDescription shortens a
 * culture's display text for showing. The chosen LCID is read from and written to the Language
 * value under the Setup subkey of the given registry key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Jalvefen.Passthru.Utility.Classes
{
    public class LanguageManager
    {
        #region private members
        private readonly static string TAG =
            String.Format("{0, -60}", "Jalvefen.Passthru.Utility.Classes.LanguageManager");

        /// <summary>
        /// Only the first character changes, so "english (United Kingdom)" becomes "English (United
        /// Kingdom)".
        /// </summary>
        private static string UppercaseFirst(string s)
        {
            if (String.IsNullOrEmpty(s))
            {
                return String.Empty;
            }
            char[] a = s.ToCharArray();
            a[0] = Char.ToUpper(a[0]);
            return new string(a);
        }
        /// <summary>
        /// Cuts at the first opening parenthesis and trims the spaces before it, so "English
        /// (United Kingdom)" becomes "English". A string with no '(' or starting with one is
        /// returned unchanged.
        /// </summary>
        private static string RemoveCountryName(string languageDescription)
        {
            if (String.IsNullOrEmpty(languageDescription))
            {
                return String.Empty;
            }
            int i = languageDescription.IndexOf('(');
            if (i > 0)
            {
                languageDescription = languageDescription.Substring(0, i).TrimEnd();
            }
            return languageDescription;
        }
        #endregion

        #region public members
        public static List<CultureInfo> GetAvailableLanguages()
        {
            string currentPath = String.Empty;
            string[] dirs;
            List<CultureInfo> languageIdList = new List<CultureInfo>();

            // Added first so this language is in the list even when no culture folders exist.
            languageIdList.Add(new CultureInfo(0x0809)); //English (United Kingdom)

            Log.Write(String.Format("(I) {0}, GetAvailableLanguages()", TAG));
            currentPath = Path.GetDirectoryName(Application.ExecutablePath);
            dirs = Directory.GetDirectories(currentPath);
            foreach (string dir in dirs)
            {
                try
                {
                    DirectoryInfo folder = new DirectoryInfo(dir);
                    // A folder name that GetCultureInfo rejects throws, and the catch below logs
                    // it as a warning and moves on to the next folder.
                    CultureInfo culture = CultureInfo.GetCultureInfo(folder.Name);

                    if (culture.LCID == 0x0809)
                    {
                        continue; //already in the list
                    }
                    languageIdList.Add(culture);
                    Log.Write(String.Format("(I) {0}, Add language \"{1}\"", TAG, folder.Name));
                }
                catch (Exception ex)
                {
                    Log.Write(String.Format("(W) {0}, {1}", TAG, ex.Message));
                }
            }

            return languageIdList;
        }
        /// <summary>
        /// Null or empty input comes back as the empty string, since UppercaseFirst returns
        /// String.Empty for it.
        /// </summary>
        public static string AdaptLanguageDescription(string languageDescription)
        {
            try
            {
                languageDescription = UppercaseFirst(languageDescription);
                languageDescription = RemoveCountryName(languageDescription);
            }
            catch (Exception ex)
            {
                Log.Write(String.Format("(W) {0}, {1}", TAG, ex.Message));
            }
            return languageDescription;
        }
        public static CultureInfo GetSetupLanguageFromRegistry(string registryKeyName, int defaultLanguage)
        {
            // A Language value that CultureInfo does not accept as a culture id throws out of this
            // method, because nothing here catches it.
            CultureInfo culture = null;

            Log.Write(String.Format("(I) {0}, GetSetupLanguageFromRegistry(\"{1}\", {2})", TAG, registryKeyName, defaultLanguage));
            // Language must be a DWORD because of the int cast. defaultLanguage applies when the
            // value or the Setup subkey is absent. registryKeyName must begin with a root key name
            // such as HKEY_CURRENT_USER.
            culture = new CultureInfo((int)(Registry.GetValue(
                    (registryKeyName + "\\Setup"), "Language", defaultLanguage) ?? defaultLanguage));

            return culture;
        }
        public static bool SetSetupLanguageIntoRegistry(string registryKeyName, int language)
        {
            Log.Write(String.Format("(I) {0}, SetSetupLanguageIntoRegistry(\"{1}\")", TAG, registryKeyName));

            // Registry.SetValue creates the Setup subkey if needed and stores the int as a DWORD,
            // which the cast in GetSetupLanguageFromRegistry relies on. Any exception is reported
            // only as false, with no log entry.
            try
            {
                Registry.SetValue((registryKeyName + "\\Setup"), "Language", language);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}

using System;
using System.IO;
using System.Reflection;

namespace Jalvefen.Passthru.Utility.Classes
{
    /// <summary>
    /// Finds versioned files named prefix + version parts + extension, e.g. fwpt_1_0_22_0.bin for
    /// version 1.0.22.0.
    /// </summary>
    public class VersionComparer
    {
        #region public static members
        /// <summary>
        /// The file of the folder with the highest version in its name, or an empty string when the
        /// folder is missing or holds none. A name that is no four-part version is passed over.
        /// </summary>
        public static string GetMaxUpdateFile(string folder, string prefix, string extension, char separator)
        {
            string maxFile = string.Empty;
            Version maxVersion = null;

            Log.Write(string.Format("(I) {0}, GetMaxUpdateFile(\"{1}\", \"{2}\", \"{3}\", '{4}')", TAG, folder, prefix, extension, separator));

            if (!Directory.Exists(folder))
            {
                return maxFile;
            }

            foreach (string file in Directory.GetFiles(folder, prefix + "*" + extension))
            {
                Version version;
                if (Version.TryParse(GetVersion(file, prefix, separator, '.', string.Empty), out version) &&
                    (maxVersion == null || version > maxVersion))
                {
                    maxVersion = version;
                    maxFile = file;
                }
            }

            return maxFile;
        }

        /// <summary>
        /// Turns a file name such as fwpt_1_0_22_0.bin into "1.0.22.0"; defaultValue when the name
        /// does not start with the prefix or what follows is no version of four parts.
        /// </summary>
        public static string GetVersion(string file, string prefix, char separator, char newSeparator, string defaultValue)
        {
            string name = Path.GetFileNameWithoutExtension(file ?? string.Empty);
            Version version;

            if (!name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                return defaultValue;
            }

            string text = name.Substring(prefix.Length).Replace(separator, newSeparator);
            return Version.TryParse(text, out version) && version.Revision >= 0 ? text : defaultValue;
        }
        #endregion

        /// <summary>
        /// Tag for trace.
        /// </summary>
        private static string TAG = string.Format("{0, -60}", MethodBase.GetCurrentMethod().DeclaringType);
    }
}

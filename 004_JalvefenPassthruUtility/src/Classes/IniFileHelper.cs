using System;
using System.Collections.Generic;
using System.IO;

namespace Jalvefen.Passthru.Utility.Classes
{
    /// <summary>
    /// Reads and writes "key=value" lines of an INI file's "[section]". Section and key names are
    /// matched ignoring case, as Windows does.
    /// </summary>
    public class IniFileHelper
    {
        #region private static members
        private static bool IsSection(string line, string section)
        {
            string text = line.Trim();
            return text.StartsWith("[") && text.EndsWith("]") &&
                   string.Equals(text.Substring(1, text.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when the line is "key=value" for this key; value is then the trimmed text after '='.
        /// </summary>
        private static bool IsKey(string line, string key, out string value)
        {
            int i = line.IndexOf('=');
            value = (i > 0) ? line.Substring(i + 1).Trim() : null;
            return (i > 0) && string.Equals(line.Substring(0, i).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region public static members
        /// <summary>
        /// The value of the key in the section, or defaultValue when the file, the section or the
        /// key is missing.
        /// </summary>
        public static string ReadValue(string section, string key, string file, string defaultValue)
        {
            bool inSection = false;

            if (!File.Exists(file))
            {
                return defaultValue;
            }

            foreach (string line in File.ReadAllLines(file))
            {
                string value;
                if (line.Trim().StartsWith("["))
                {
                    inSection = IsSection(line, section);
                }
                else if (inSection && IsKey(line, key, out value))
                {
                    return value;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Replaces the key's line, or adds it at the end of its section, or adds the section at the
        /// end of the file. Returns false when the file cannot be written.
        /// </summary>
        public static bool WriteValue(string section, string key, string value, string file)
        {
            try
            {
                List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
                int sectionIndex = lines.FindIndex(line => IsSection(line, section));
                string newLine = key + "=" + value;

                if (sectionIndex < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(newLine);
                }
                else
                {
                    int end = sectionIndex + 1;
                    while (end < lines.Count && !lines[end].Trim().StartsWith("["))
                    {
                        end++;
                    }

                    string oldValue;
                    int keyIndex = lines.FindIndex(sectionIndex + 1, end - sectionIndex - 1, line => IsKey(line, key, out oldValue));
                    if (keyIndex < 0)
                    {
                        lines.Insert(end, newLine);
                    }
                    else
                    {
                        lines[keyIndex] = newLine;
                    }
                }

                File.WriteAllLines(file, lines);
            }
            catch (Exception ex)
            {
                Log.Write(string.Format("(E) {0}, {1}", TAG, ex.Message));
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Tag for trace.
        /// </summary>
        private readonly static string TAG =
            String.Format("{0, -60}", "Jalvefen.Passthru.Utility.Classes.IniFileHelper");
    }
}

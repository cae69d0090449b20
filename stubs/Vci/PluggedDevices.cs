/*
 * STAND-IN for the USB devices that Windows lists (Win32_PnPEntity): the devices that `Vci.exe plug` has
 * plugged. They live in the plain text file ~/.jalvefen-vci, one device a line: the port of the VCI it
 * belongs to, then its properties as Name=value, separated by tabs; HardwareID holds a list split by ','.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Jalvefen.Stubs.Vci
{
    internal static class PluggedDevices
    {
        public static string FilePath => Path.Combine(
            Environment.GetEnvironmentVariable("HOME") ?? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
            ".jalvefen-vci");

        /// <summary>
        /// Every plugged device: its VCI's port and its properties.
        /// </summary>
        public static List<KeyValuePair<string, Dictionary<string, object>>> Load()
        {
            var devices = new List<KeyValuePair<string, Dictionary<string, object>>>();
            if (!File.Exists(FilePath))
            {
                return devices;
            }
            foreach (string line in File.ReadAllLines(FilePath).Where(line => line.Length > 0))
            {
                string[] fields = line.Split('\t');
                var properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (string field in fields.Skip(1))
                {
                    string name = field.Substring(0, field.IndexOf('='));
                    string value = field.Substring(name.Length + 1);
                    properties[name] = name.Equals("HardwareID", StringComparison.OrdinalIgnoreCase) ? (object)value.Split(',') : value;
                }
                devices.Add(new KeyValuePair<string, Dictionary<string, object>>(fields[0], properties));
            }
            return devices;
        }

        public static void Save(IEnumerable<KeyValuePair<string, Dictionary<string, object>>> devices)
        {
            File.WriteAllLines(FilePath, devices.Select(device => device.Key + "\t" + string.Join("\t",
                device.Value.Select(p => p.Key + "=" + (p.Value is string[] list ? string.Join(",", list) : p.Value)))));
        }
    }
}

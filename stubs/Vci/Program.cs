/*
 * STAND-IN for a Navigator TXT VCI on a USB port, which cannot be had here. It plugs and unplugs the
 * entries such a VCI shows in Windows' device list, which the System.Management stand-in (Management.cs)
 * answers VciDetector's queries from:
 *
 *   Vci.exe plug boot|diagnosis|passthru [COMn]   plugs a VCI on COMn (COM3 by default) in that mode: its
 *                                                 FTDI serial port, and in boot or diagnosis mode its HID unit;
 *                                                 a VCI on that port already is unplugged first
 *   Vci.exe unplug                                unplugs every VCI
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Jalvefen.Stubs.Vci
{
    public static class Program
    {
        private const string VID_FTDI = "0403";
        private const string PID_TXT_V1 = "B2E2";
        private const string VID_HID = "0483";
        private const string PID_HID_BOOT = "A01C";
        private const string PID_HID_DIAGNOSIS = "A019";

        public static int Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "unplug")
            {
                PluggedDevices.Save(Enumerable.Empty<KeyValuePair<string, Dictionary<string, object>>>());
                Console.WriteLine("Unplugged every VCI");
                return 0;
            }

            string[] modes = { "boot", "diagnosis", "passthru" };
            string port = args.Length == 3 ? args[2].ToUpperInvariant() : "COM3";
            if (args.Length < 2 || args.Length > 3 || args[0] != "plug" || !modes.Contains(args[1]) || !Regex.IsMatch(port, "^COM[0-9]+$"))
            {
                Console.WriteLine("usage: Vci.exe plug boot|diagnosis|passthru [COMn] | unplug");
                return 1;
            }

            var devices = PluggedDevices.Load().Where(device => device.Key != port).ToList();
            string serial = "JV" + port.Substring(3).PadLeft(6, '0');
            devices.Add(Device(port, "USB Serial Port (" + port + ")", "FTDIBUS\\VID_" + VID_FTDI + "+PID_" + PID_TXT_V1 + "+" + serial + "A\\0000",
                "FTSER2K", "FTDIBUS\\COMPORT&VID_" + VID_FTDI + "&PID_" + PID_TXT_V1));
            if (args[1] != "passthru")
            {
                string pid = args[1] == "boot" ? PID_HID_BOOT : PID_HID_DIAGNOSIS;
                devices.Add(Device(port, "USB Input Device", "USB\\VID_" + VID_HID + "&PID_" + pid + "\\" + serial,
                    "HidUsb", "USB\\VID_" + VID_HID + "&PID_" + pid + "&REV_0200,USB\\VID_" + VID_HID + "&PID_" + pid));
            }
            PluggedDevices.Save(devices);
            Console.WriteLine("Plugged a VCI in {0} mode on {1}", args[1], port);
            return 0;
        }

        private static KeyValuePair<string, Dictionary<string, object>> Device(string port, string name, string deviceId, string service, string hardwareIds)
        {
            return new KeyValuePair<string, Dictionary<string, object>>(port, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "Name", name },
                { "Caption", name },
                { "DeviceID", deviceId },
                { "Service", service },
                { "HardwareID", hardwareIds.Split(',') }
            });
        }
    }
}

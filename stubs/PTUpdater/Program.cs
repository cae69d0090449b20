/*
 * STAND-IN for PTUPdater.exe, the pass-thru driver maker's update program, which cannot be had here.
 * It downloads and installs nothing. It reads the update channel from checkin2.ini beside it
 * ("[Net]" "path=/passthru/common") and exits with the code the Utility's PTUpdater class reads:
 *   UPDATE_STARTED (4)  when the channel's folder under its own folder (e.g. passthru/common_betatester)
 *                       holds a file: an update waits on that channel;
 *   NO_UPDATE (3)       otherwise.
 */
using System;
using System.IO;
using System.Linq;

namespace Jalvefen.Stubs.PTUpdater
{
    public static class Program
    {
        private const int NO_UPDATE = 3;
        private const int UPDATE_STARTED = 4;

        public static int Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string ini = Path.Combine(folder, "checkin2.ini");
            string channel = File.Exists(ini)
                ? File.ReadAllLines(ini).Select(line => line.Trim())
                      .SkipWhile(line => !line.Equals("[Net]", StringComparison.OrdinalIgnoreCase)).Skip(1)
                      .TakeWhile(line => !line.StartsWith("["))
                      .Where(line => line.StartsWith("path=", StringComparison.OrdinalIgnoreCase))
                      .Select(line => line.Substring(5).Trim()).FirstOrDefault() ?? string.Empty
                : string.Empty;
            string updates = Path.Combine(folder, channel.TrimStart('/', '\\'));

            bool waiting = channel.Length > 0 && Directory.Exists(updates) && Directory.GetFiles(updates).Length > 0;
            Console.WriteLine("Channel \"{0}\": {1}", channel, waiting ? "update started" : "no update");
            return waiting ? UPDATE_STARTED : NO_UPDATE;
        }
    }
}

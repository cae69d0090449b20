/*
 * STAND-IN for the setup of the pass-thru driver (the J2534 library of the Navigator TXT VCI), which is a
 * Windows installer that cannot be had here. It writes what that setup leaves on a PC into Mono's registry
 * (/etc/mono/registry, or where MONO_REGISTRY_PATH points) and into a folder, and removes it again:
 *
 *   PassthruInstallation.exe install FOLDER   registers the device, unless it is registered already, and
 *                                             lays out FOLDER
 *   PassthruInstallation.exe remove FOLDER    deletes the registration and FOLDER
 *
 * The library it registers is a placeholder file: nothing here loads it. The licence starts not accepted.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace Jalvefen.Stubs.PassthruInstallation
{
    public static class Program
    {
        private const string DEVICE_KEY = @"SOFTWARE\PassThruSupport.04.04\Jalvefen Navigator TXT";

        public static int Main(string[] args)
        {
            if (args.Length != 2 || (args[0] != "install" && args[0] != "remove"))
            {
                Console.WriteLine("usage: PassthruInstallation.exe install|remove FOLDER");
                return 1;
            }

            string folder = Path.GetFullPath(args[1]);
            if (args[0] == "remove")
            {
                Registry.LocalMachine.DeleteSubKeyTree(DEVICE_KEY, false);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
                Console.WriteLine("Removed the pass-thru installation of \"{0}\"", folder);
                return 0;
            }

            using (RegistryKey installed = Registry.LocalMachine.OpenSubKey(DEVICE_KEY))
            {
                if (installed != null)
                {
                    Console.WriteLine("The pass-thru device is installed already");
                    return 0;
                }
            }

            Install(folder);
            Console.WriteLine("Installed the pass-thru device in \"{0}\"", folder);
            return 0;
        }

        private static void Install(string folder)
        {
            string library = Path.Combine(folder, "bin", "JalvefenNavigatorTxt.dll");
            string updater = Path.Combine(folder, "PTUpdater");

            Directory.CreateDirectory(Path.GetDirectoryName(library));
            File.WriteAllText(library, "Placeholder of the J2534 library: nothing here loads it.\n");
            Directory.CreateDirectory(Path.Combine(folder, "license"));
            File.WriteAllText(Path.Combine(folder, "license", "en-GB.txt"), "Licence of the Jalvefen pass-thru driver (stand-in text).\n\nAccept it to use the Jalvefen Pass-Thru Utility.\n");
            File.WriteAllText(Path.Combine(folder, "license", "it-IT.txt"), "Licenza del driver pass-thru Jalvefen (testo sostitutivo).\n\nAccettarla per usare Jalvefen Pass-Thru Utility.\n");
            File.WriteAllText(Path.Combine(folder, "validation_status.info"), ".");
            Directory.CreateDirectory(updater);
            File.WriteAllText(Path.Combine(updater, "checkin2.ini"), "[Net]\npath=/passthru/common\n");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PTUPdater.exe"), Path.Combine(updater, "PTUPdater.exe"), true);

            using (RegistryKey device = Registry.LocalMachine.CreateSubKey(DEVICE_KEY))
            {
                device.SetValue("Name", "JALVEFEN NAVIGATOR TXT");
                device.SetValue("Vendor", "Jalvefen S.p.A.");
                device.SetValue("FunctionLibrary", library);
                device.SetValue("FunctionLibrary_path", library);
                device.SetValue("ConfigApplication", Path.Combine(folder, "bin", "JalvefenNavigatorTxtConfig.exe"));
                device.SetValue("LogWrite", "0");
                device.SetValue("LogWritePath", Path.Combine(folder, "logs"));
                foreach (string protocol in new[] { "CAN", "ISO15765", "ISO9141", "ISO14230", "J1850PWM", "J1850VPW", "CAN_PS", "ISO15765_PS", "SW_CAN_PS" })
                {
                    device.SetValue(protocol, 1, RegistryValueKind.DWord);
                }

                using (RegistryKey setup = device.CreateSubKey("Setup"))
                {
                    setup.SetValue("SetupMajor", 3, RegistryValueKind.DWord);
                    setup.SetValue("SetupMinor", 12, RegistryValueKind.DWord);
                    setup.SetValue("Language", 2057, RegistryValueKind.DWord);
                    setup.SetValue("License", 0, RegistryValueKind.DWord);
                }
                using (RegistryKey ptUpdater = device.CreateSubKey("PTUpdater"))
                {
                    ptUpdater.SetValue("InstallDir", updater);
                }
            }
        }
    }
}

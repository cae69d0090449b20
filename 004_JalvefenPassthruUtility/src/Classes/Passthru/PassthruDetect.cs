/*
 * Opens the 04.04 support key under HKEY_LOCAL_MACHINE read-only, builds a PassthruDevice from
 * each subkey it can open, and logs each step. Registry errors are logged rather than thrown, and
 * they end the scan early.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;

namespace Jalvefen.Passthru.Utility.Classes.Passthru
{
    /// <summary>
    /// Lists the J2534 (04.04) devices registered on this machine.
    /// </summary>
    public class PassthruDetect
    {
        #region const private members
        /// <summary>
        /// The path is relative to Registry.LocalMachine, which opens the default registry view for
        /// the bitness of the running process.
        /// </summary>
        private const string PASSTHRU_SUPPORT_KEY = @"SOFTWARE\PassThruSupport.04.04";
        #endregion

        #region public static members
        /// <summary>
        /// One device for every subkey of HKEY_LOCAL_MACHINE\SOFTWARE\PassThruSupport.04.04; an
        /// empty list when that key is missing.
        /// </summary>
        public static List<PassthruDevice> ListDevices()
        {
            List<PassthruDevice> devices = new List<PassthruDevice>();

            Log.Write(string.Format("(I) {0}, ListDevices()", TAG));

            try
            {
                using (RegistryKey passthruKey = Registry.LocalMachine.OpenSubKey(PASSTHRU_SUPPORT_KEY))
                {
                    // OpenSubKey returns null for a missing key rather than throwing, so this
                    // check handles that case, not the catch.
                    if (passthruKey == null)
                    {
                        Log.Write(string.Format("(W) {0}, \"{1}\" not found", TAG, PASSTHRU_SUPPORT_KEY));
                        return devices;
                    }

                    foreach (string deviceKeyName in passthruKey.GetSubKeyNames())
                    {
                        using (RegistryKey deviceKey = passthruKey.OpenSubKey(deviceKeyName))
                        {
                            // A subkey removed after GetSubKeyNames opens as null and is skipped.
                            if (deviceKey != null)
                            {
                                // The constructor reads every value at once, so it must run before
                                // the using block closes deviceKey.
                                devices.Add(new PassthruDevice(deviceKey));
                                Log.Write(string.Format("(I) {0}, Found device \"{1}\"", TAG, devices[devices.Count - 1].Name));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, such as a SecurityException from OpenSubKey, stops the scan, but
                // the devices added before it are still returned.
                Log.Write(string.Format("(E) {0}, {1}", TAG, ex.Message));
            }

            return devices;
        }
        #endregion

        /// <summary>
        /// Tag for trace.
        /// </summary>
        private static string TAG = string.Format("{0, -60}", MethodBase.GetCurrentMethod().DeclaringType);
    }
}

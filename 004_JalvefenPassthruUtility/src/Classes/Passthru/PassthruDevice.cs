/*
 * Copies one device's registry values into plain properties once, in the constructor, and keeps no
 * reference to the key. String values go through Convert.ToString, the log flag is on only when
 * the value reads as "1", and ReadChannels supplies each protocol's channel count. PassthruDetect
 * builds one device per subkey and closes that key right after.
 */
using System;
using Microsoft.Win32;

namespace Jalvefen.Passthru.Utility.Classes.Passthru
{
    /// <summary>
    /// One J2534 device registration, as read from its key under
    /// HKEY_LOCAL_MACHINE\SOFTWARE\PassThruSupport.04.04.
    /// </summary>
    public class PassthruDevice
    {
        #region public members
        /// <summary>
        /// Full key name, "HKEY_LOCAL_MACHINE\...", as Registry.GetValue and SetValue take it.
        /// </summary>
        public string RegistryKeyName { get; set; } = string.Empty;
        /// <summary>
        /// These properties start as empty strings, and the constructor keeps them that way when a
        /// value is missing.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        public string Vendor { get; set; } = string.Empty;
        public string FunctionLibrary { get; set; } = string.Empty;
        public string ConfigApplication { get; set; } = string.Empty;
        public bool LogWrite { get; set; }
        public string LogWritePath { get; set; } = string.Empty;

        /// <summary>
        /// One channel count per protocol, read from the registry value named like the property
        /// without "_Channels", for example CAN_PS for CAN_PS_Channels.
        /// </summary>
        public int CAN_Channels { get; set; }
        public int CAN_PS_Channels { get; set; }
        public int ISO14230_Channels { get; set; }
        public int ISO14230_PS_Channels { get; set; }
        public int ISO15765_Channels { get; set; }
        public int ISO15765_PS_Channels { get; set; }
        public int ISO9141_Channels { get; set; }
        public int ISO9141_PS_Channels { get; set; }
        public int J1850PWM_Channels { get; set; }
        public int J1850PWM_PS_Channels { get; set; }
        public int J1850VPW_Channels { get; set; }
        public int J1850VPW_PS_Channels { get; set; }
        public int J2610_PS_Channels { get; set; }
        public int SCI_A_ENGINE_Channels { get; set; }
        public int SCI_A_TRANS_Channels { get; set; }
        public int SCI_B_ENGINE_Channels { get; set; }
        public int SCI_B_TRANS_Channels { get; set; }
        public int SW_CAN_PS_Channels { get; set; }
        public int SW_ISO15765_PS_Channels { get; set; }
        #endregion

        #region constructor
        /// <summary>
        /// Reads the device from its open registry key. A missing value leaves its default: an
        /// empty string, logging off, no channel.
        /// </summary>
        public PassthruDevice(RegistryKey key)
        {
            RegistryKeyName = key.Name;
            // GetValue returns its second argument when the value is missing, so Name becomes an
            // empty string, not null.
            Name = Convert.ToString(key.GetValue("Name", string.Empty));
            Vendor = Convert.ToString(key.GetValue("Vendor", string.Empty));
            FunctionLibrary = Convert.ToString(key.GetValue("FunctionLibrary", string.Empty));
            ConfigApplication = Convert.ToString(key.GetValue("ConfigApplication", string.Empty));
            // A DWORD 1 and the string "1" both convert to "1" and turn logging on. Any other text
            // or number, such as "true" or 2, leaves it off.
            LogWrite = Convert.ToString(key.GetValue("LogWrite", "0")) == "1";
            LogWritePath = Convert.ToString(key.GetValue("LogWritePath", string.Empty));

            CAN_Channels = ReadChannels(key, "CAN");
            CAN_PS_Channels = ReadChannels(key, "CAN_PS");
            ISO14230_Channels = ReadChannels(key, "ISO14230");
            ISO14230_PS_Channels = ReadChannels(key, "ISO14230_PS");
            ISO15765_Channels = ReadChannels(key, "ISO15765");
            ISO15765_PS_Channels = ReadChannels(key, "ISO15765_PS");
            ISO9141_Channels = ReadChannels(key, "ISO9141");
            ISO9141_PS_Channels = ReadChannels(key, "ISO9141_PS");
            J1850PWM_Channels = ReadChannels(key, "J1850PWM");
            J1850PWM_PS_Channels = ReadChannels(key, "J1850PWM_PS");
            J1850VPW_Channels = ReadChannels(key, "J1850VPW");
            J1850VPW_PS_Channels = ReadChannels(key, "J1850VPW_PS");
            J2610_PS_Channels = ReadChannels(key, "J2610_PS");
            SCI_A_ENGINE_Channels = ReadChannels(key, "SCI_A_ENGINE");
            SCI_A_TRANS_Channels = ReadChannels(key, "SCI_A_TRANS");
            SCI_B_ENGINE_Channels = ReadChannels(key, "SCI_B_ENGINE");
            SCI_B_TRANS_Channels = ReadChannels(key, "SCI_B_TRANS");
            SW_CAN_PS_Channels = ReadChannels(key, "SW_CAN_PS");
            SW_ISO15765_PS_Channels = ReadChannels(key, "SW_ISO15765_PS");
        }
        #endregion

        #region private members
        /// <summary>
        /// A protocol value is a DWORD; one that is missing or not a number counts as 0.
        /// </summary>
        private static int ReadChannels(RegistryKey key, string protocol)
        {
            // GetValue returns a DWORD as an int, so only DWORD values match the pattern. A QWORD
            // (a long), a string such as "2", or a missing value gives 0.
            return key.GetValue(protocol) is int channels ? channels : 0;
        }
        #endregion
    }
}

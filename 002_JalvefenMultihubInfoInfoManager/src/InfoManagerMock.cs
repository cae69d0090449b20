/*
 * Stands in for the device-backed manager behind the same interface. Get builds a fixed
 * InfoResponse in memory with four firmware entries and constant device strings. Both reset
 * methods report success and do nothing else. No call can fail, which gives callers predictable
 * device data without any network access.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Jalvefen.Multihub.Info.InfoManager
{
    public class InfoManagerMock : IInfoManager, IDisposable
    {
        private bool disposed = false;

        public InfoManagerMock()
        {
        }

        public bool Get(out InfoResponse info)
        {
            List<Fw> firmwares = new List<Fw>();
            firmwares.Add(new Fw("0x89bd535f", "0x8000000", "5", "1.0.6.0"));
            firmwares.Add(new Fw("0x20c561f7", "0x81c0000", "4", "1.0.2.0"));
            firmwares.Add(new Fw("0x24285df", "0x810c000", "3", "2.0.4.1"));
            firmwares.Add(new Fw("0xafa9dd58", "0x8060000", "1", "1.0.22.0"));

            info = new InfoResponse()
            {
                DeviceSerial = "DN1AT000092",
                DoipRun = "idle",
                FirmwareVersion = "1.0.0.10",
                HardwareVersion = "0.201.96",
                M4Run = "FT_MAINAPP_DS_DIAGNOSIS",
                Serial = "DN1AT000092",
                SSID = "VCINODE_1_DN1AT000092",
                SoftwareVersion = "1.0.25",
                Firmwares = firmwares.ToArray()
            };
            return true;
        }

        public bool Reset(out bool forceResetRequired)
        {
            // Never asks for a forced reset, so this mock never steers a caller into ResetForce.
            forceResetRequired = false;

            return true;
        }

        public bool ResetForce()
        {
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds nothing to release, so only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        ~InfoManagerMock()
        {
            Dispose(false);
        }
    }
}

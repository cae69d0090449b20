using System;
using System.Collections.Generic;

namespace Jalvefen.Passthru.VciDetector
{
    /// <summary>
    /// Test double for IVciDetector that needs no hardware or WMI. It never polls and never raises
    /// ErrorReceived.
    /// </summary>
    public class VciDetectorMock : IVciDetector
    {
        const int DISCOVERY_INTERVAL = 2500;

		/// <summary>
		/// If VCI do the same list for a number of counter consider stable, and
		/// then return the Event
		/// </summary>
		const int COMPARER_COUNTER = 3;

		List<VciInfo> bootVci = new List<VciInfo>();
		List<VciInfo> bootVci_previuos = new List<VciInfo>();

		List<VciInfo> hidVci = new List<VciInfo>();
		List<VciInfo> hidVci_previous = new List<VciInfo>();

		List<VciInfo> serialPortVci = new List<VciInfo>();
		List<VciInfo> serialPortVci_previous = new List<VciInfo>();

		List<VciFilter> vciBootFilter = new List<VciFilter>();
		List<VciFilter> vciHidFilter = new List<VciFilter>();
		List<VciFilter> vciSerialPortFilter = new List<VciFilter>();

        /// <summary>
        /// Event for detect Error
        /// </summary>
        /// <param name="detectError"></param>
        public event EventHandler_ErrorReceived ErrorReceived;

        /// <summary>
        /// Raises the <see cref="E:ErrorReceived" /> event.
        /// </summary>
        /// <param name="detectError">The detect error.</param>
        protected virtual void OnErrorReceived(DetectErrors detectError)
        {
            if (ErrorReceived != null)
                ErrorReceived(detectError);
        }

        /// <summary>
        /// Event for VCI detected
        /// </summary>
        public event EventHandler_VciDetected VciDetected;
        
        /// <summary>
        /// Raises the <see cref="E:VciDetected" /> event.
        /// </summary>
        /// <param name="VciInfo">The VCI information.</param>
        protected virtual void OnVciDetected(VciInfo VciInfo)
        {
            if (VciDetected != null)
                VciDetected(VciInfo);
        }

        public VciDetectorMock()
        {
        }

        /// <summary>
        /// Raises VciDetected synchronously on the caller's thread, once per call, so handlers must
        /// be attached before calling. The delay argument has no effect here. The reported VciMode
        /// stays Unknown, the default.
        /// </summary>
        public void StartDiscovery(int delay = 0)
        {
            VciInfo vci = new VciInfo("A-VCI", "COM99", new List<string>() { "A-HARDWARE-ID" });
            OnVciDetected(vci);
        }

        public void StopDiscovery()
        {
        }

        private bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the flag is set here, because StopDiscovery holds nothing to release. Repeated
        /// calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    StopDiscovery();
                }

                disposed = true;
            }
        }

        ~VciDetectorMock()
        {
            Dispose(false);
        }
    }
}

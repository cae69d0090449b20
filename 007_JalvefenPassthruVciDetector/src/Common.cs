/*
 * Declares the detector API: DetectErrors codes, the two callback delegate types, and
 * IVciDetector, which callers subscribe to through ErrorReceived and VciDetected, control with
 * StartDiscovery and StopDiscovery, and dispose when done.
 */
using System;

namespace Jalvefen.Passthru.VciDetector
{
    //********************************************************************

    public enum DetectErrors : uint
    {
        NoVci = 0,  // VCID_DETECT_ERR_NO_VCI
        TooMuchBootVci = 1, // VCID_DETECT_ERR_TOO_MUCH_VCIB
        TooMuchSerialPortVci = 2,
        TooMuchHidVci = 3 // VCID_DETECT_ERR_TOO_MUCH_VCIH
    }

    public delegate void EventHandler_ErrorReceived(DetectErrors detectError);
    public delegate void EventHandler_VciDetected(VciInfo VciInfo);

    //********************************************************************

    public interface IVciDetector : IDisposable
    {
        event EventHandler_ErrorReceived ErrorReceived;
        event EventHandler_VciDetected VciDetected;

        /// <summary>
        /// The delay defaults to zero when omitted.
        /// </summary>
        void StartDiscovery(int delay = 0);
        void StopDiscovery();
    }
}

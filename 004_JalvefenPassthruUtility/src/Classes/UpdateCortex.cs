/*
 * Drives a firmware update through the native FirmwareUpdater library and turns its progress into
 * Notify and Progress events. Update checks the file, raises UpdateStarted and a zero progress,
 * then runs PerformUpdate on a new thread. PerformUpdate calls the native Update entry with the
 * file name, the reset wait and the handle of the MessageParserCortex window.
 * MessageParser_MessageReceived maps custom messages arriving at that window onto Notifies values
 * and progress, while PerformUpdate itself raises only UpdateFailed once its retries run out.
 * TryGetBundleVersion asks the library for the bundle version directly on the caller's thread.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Jalvefen.Passthru.Utility.Classes
{
    public class UpdateCortex : IDisposable 
    {
        #region const private members
        private const string FW_UPDATER_DLL_NAME = "Jalvefen.Passthru.Utility.FirmwareUpdater.dll";
        /// <summary>
        /// Upper bound on native Update calls per PerformUpdate, with RETRY_SLEEP milliseconds
        /// between failed calls. RESET_SLEEP is passed to the native call unchanged.
        /// </summary>
        private const int MAX_COMMAND_ATTEMPTS = 3;
        private const int RETRY_SLEEP = 2000;
        private const int RESET_SLEEP = 6000;
        #endregion

        #region public delegates
        public delegate void NotifyEventHandler(Notifies notify);
        public event NotifyEventHandler OnNotify;
        protected virtual void Notify(Notifies notify)
        {
            if (OnNotify != null)
            {
                OnNotify(notify);
            }
        }

        public delegate void ProgressEventHandler(int value, int maximum);
        public event ProgressEventHandler OnProgress;
        protected virtual void Progress(int value, int maximum)
        {
            if (OnProgress != null)
            {
                OnProgress(value, maximum);
            }
        }
        #endregion

        #region public enums
        public enum Notifies
        {
            UpdateStarted       = 0,
            UpdateSuccessfully  = 1,
            UpdateFailed        = 2,
            FileNotFound        = 3,
            ResetStart          = 4,
            ResetEnd            = 5,
        }
        #endregion


        #region private members
        private bool disposed;

        /// <summary>
        /// Built from GetType, so a derived class logs under its own type name.
        /// </summary>
        private string TAG = String.Empty;

        private MessageParserCortex messageParser;


        private bool PerformTryGetBundleVersion(out Version version)
        {
            Boolean ret = false;
            int blVersion = 0;
            UInt32[] appVersion = new UInt32[4];
            int length = appVersion.Length;

            Log.Write(String.Format("(I) {0}, PerformGetBundleVersion()", TAG));
            version = new Version(
                blVersion,
                0,
                0,
                0
            );
            try
            {
                // length starts at 4, the size of appVersion, and the uint array is blittable, so
                // the native side writes straight into it. A missing DLL or entry point throws
                // here and is caught, giving false.
                ret = CortexGetBundleVersion(ref blVersion, appVersion, ref length);
                Log.Write(String.Format("(I) {0}, ...return {1}", TAG, ret));
                if (ret)
                {
                    version = new Version(
                        (int)appVersion[0],
                        (int)appVersion[1],
                        (int)appVersion[2],
                        (int)appVersion[3]
                    );
                }
            }
            catch (Exception ex)
            {
                Log.Write(String.Format("(E) {0}, ...failed: {1}", TAG, ex.Message));
            }

            return ret; //Il gestore gestirà se il risultato è Ok o No
        }
        private void PerformUpdate(string fileName)
        {
            Boolean success = true; //se non ci sono eccezioni considera tutto ok
            int currAttempt = 1;
	        String message = "";

            try
            {
                Log.Write(String.Format("(I) {0}, PerformUpdate(\"{1}\") Attempt({2}/{3})", TAG, fileName, currAttempt, MAX_COMMAND_ATTEMPTS));
                // Trace: call 1 fails and 1 < 3, so currAttempt becomes 2 and the thread sleeps.
                // Call 2 fails likewise and currAttempt becomes 3. Call 3 fails and 3 < 3 ends the
                // loop. That makes at most three calls and two 2000 ms pauses, and a successful
                // call ends the loop through the first test.
                while (((success = CortexUpdate(new StringBuilder(fileName), RESET_SLEEP, this.messageParser.Handle))==false) && (currAttempt++ < MAX_COMMAND_ATTEMPTS))
                {
                    Log.Write(String.Format("(E) {0}, ... failed", TAG));
                    Thread.Sleep(RETRY_SLEEP);
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                success = false;
            }

            // Success raises nothing here, since UpdateSuccessfully comes only from WM_ENDUPDATE.
            // UpdateFailed is raised on this worker thread, unlike the message-driven events.
            if (success)
            {
                Log.Write(String.Format("(I) {0}, ... successfully", TAG));
            }
            else
            {
                Log.Write(String.Format("(E) {0}, ... failed: {1}", TAG, message));
                Notify(Notifies.UpdateFailed);
            }
        }
        #endregion

        #region public members
        #region constructor
        /// <summary>
        /// The capture window is created on the constructing thread, so its messages are handled
        /// there. That thread needs a running message loop for the message-driven events to fire.
        /// </summary>
        public UpdateCortex()
        {
            TAG = String.Format("{0, -60}", this.GetType().ToString());

            if (messageParser == null)
            {
                messageParser = new MessageParserCortex();
                messageParser.MessageReceived += new MessageParserCortex.EventHandler_MessageReceived(MessageParser_MessageReceived);
            }
        }
        #endregion

        #region functions
        public void Update(string fileName)
        {
	        //Esegue l'operazione di aggiornamento tramite libreria
	        //Lo stato di avanzamento viene aggiornato tramite WM_PROGRESS
            if (String.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                Notify(Notifies.FileNotFound);
                return;
            }

            Notify(Notifies.UpdateStarted);
            Progress(0, 100);

            // The thread is a foreground thread by default, so a running update keeps the process
            // alive. Update returns without waiting for it.
            Thread thProcess = new Thread(() => { PerformUpdate(fileName); });
	        thProcess.Start();
        }
        public bool TryGetBundleVersion(out Version version)
        {
            return PerformTryGetBundleVersion(out version);
        }
        #endregion

        #region event listener
        private void MessageParser_MessageReceived(System.Windows.Forms.Message message)
        {
            Log.Write(String.Format("(I) {0}, Received new WM: {1}", TAG, Convert.ToInt32(message.Msg)));
            switch (message.Msg)
            {
                case (int)MessageParserCortex.WINDOWS_MESSAGES.WM_ENDUPDATE:
                    Notify(Notifies.UpdateSuccessfully);
                    break;

                case (int)MessageParserCortex.WINDOWS_MESSAGES.WM_STARTUPDATE:
                    Notify(Notifies.UpdateStarted);
                    break;

                case (int)MessageParserCortex.WINDOWS_MESSAGES.WM_PROGRESS:
                    // WParam carries the current value and LParam the maximum, matching the
                    // Progress(value, maximum) signature.
                    Progress(message.WParam.ToInt32(), message.LParam.ToInt32());
                    break;

                case (int)MessageParserCortex.WINDOWS_MESSAGES.WM_ERROR:
                    Notify(Notifies.UpdateFailed);
                    break;

                case (int)MessageParserCortex.WINDOWS_MESSAGES.WM_STARTRESET:
                    Notify(Notifies.ResetStart);
                    break;
                case (int)MessageParserCortex.WINDOWS_MESSAGES.WM_ENDRESET:
                    Notify(Notifies.ResetEnd);
                    break;
            }
        }
        #endregion
 
        #region dll members
        /// <summary>
        /// CharSet.Unicode marshals the StringBuilder as a UTF-16 string, and the bool return is
        /// marshalled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(FW_UPDATER_DLL_NAME,
            EntryPoint = "Update",
            CallingConvention = CallingConvention.Cdecl,
            CharSet = CharSet.Unicode)]
        public static extern bool CortexUpdate(StringBuilder fileName, int sleep, IntPtr observer);

        [DllImport(FW_UPDATER_DLL_NAME,
            EntryPoint = "GetBundleVersion",
            CallingConvention = CallingConvention.Cdecl,
            CharSet = CharSet.Unicode)]
        private static extern bool CortexGetBundleVersion(ref int blVersion, UInt32[] appVersion, ref int length);
        #endregion
        #endregion

        #region destructor and cleanup code
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeat calls do nothing. The finalizer passes false, so that
        /// path never touches messageParser, which may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // dispose-only, i.e. non-finalizable logic
                        messageParser.MessageReceived -= new MessageParserCortex.EventHandler_MessageReceived(MessageParser_MessageReceived);
                        messageParser.Dispose();
                        messageParser = null;
                }
                disposed = true;
            }
        }

        ~UpdateCortex()
        {
            Dispose(false);
        }
        #endregion
    }
}

/*
 * Owns a MessageCapture window and forwards only the six custom messages from WM_USER + 1 to
 * WM_USER + 6 as MessageReceived, dropping all others. Handle exposes that window so callers can
 * pass it to native code. Dispose unhooks the handler and destroys the window.
 */
using System;
using System.Windows.Forms;

namespace Jalvefen.Passthru.Utility.Classes
{
    internal class MessageParserCortex : IDisposable
    {
        #region const private members
        /// <summary>
        /// Value of the Windows WM_USER constant. Custom message numbers start above it, so the
        /// enum covers 1025 to 1030.
        /// </summary>
        private const int WM_USER = 1024;
        #endregion

        #region public enums
        public enum WINDOWS_MESSAGES
        {
            WM_STARTUPDATE  = WM_USER + 1,
            WM_ENDUPDATE    = WM_USER + 2,
            WM_PROGRESS     = WM_USER + 3,
            WM_ERROR        = WM_USER + 4,
            WM_STARTRESET   = WM_USER + 5,
            WM_ENDRESET     = WM_USER + 6,
        }
        #endregion

        #region public delegates
        public delegate void EventHandler_MessageReceived(Message message);
        public event EventHandler_MessageReceived MessageReceived;
        protected virtual void OnMessageReceived(Message message)
        {
            if (MessageReceived != null)
            {
                MessageReceived(message);
            }
        }
        #endregion

        #region private members
        private MessageCapture messageCapture;

        private void messageCapture_MessageEvent(Message message)
        {
            // Casting any int to the enum succeeds, so the range test below does the filtering.
            // For example, message 1031 fails the upper bound and is not forwarded.
            WINDOWS_MESSAGES windowsMessage = (WINDOWS_MESSAGES)message.Msg;

            if (windowsMessage >= WINDOWS_MESSAGES.WM_STARTUPDATE &&
                windowsMessage <= WINDOWS_MESSAGES.WM_ENDRESET)
            {
                OnMessageReceived(message);
            }
        }
        #endregion

        #region public members
        public MessageParserCortex()
        {
            messageCapture = new MessageCapture();
            messageCapture.MessageEvent += new MessageCapture.MessageEventHandler(messageCapture_MessageEvent);
        }

        public IntPtr Handle
        {
            get
            {
                return messageCapture.Handle;
            }
        }

        /// <summary>
        /// Detaches from the capture window and destroys it. Handle must not be read afterwards,
        /// since messageCapture is then null.
        /// </summary>
        public void Dispose()
        {
            // Removal works with a fresh delegate because delegates compare equal when their
            // target and method match.
            messageCapture.MessageEvent -= new MessageCapture.MessageEventHandler(messageCapture_MessageEvent);
            messageCapture.DestroyHandle();
            messageCapture = null;
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

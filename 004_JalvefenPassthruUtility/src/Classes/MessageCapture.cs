/*
 * Creates a hidden, captionless native window and raises MessageEvent for every message it
 * receives before default processing. Its Handle gives other code a window to send messages to.
 */
using System.Windows.Forms;

namespace Jalvefen.Passthru.Utility.Classes
{
    public class MessageCapture : NativeWindow
    {
        #region public delegates
        public delegate void MessageEventHandler(Message message);
        public event MessageEventHandler MessageEvent;
        #endregion

        #region constructor
        public MessageCapture()
        {
            CreateParams createParams = new CreateParams() { Caption = string.Empty };
            CreateHandle(createParams);
        }
        #endregion

        #region protected members
        protected override void WndProc(ref Message message)
        {
            if (MessageEvent != null)
            {
                MessageEvent(message);
            }
            base.WndProc(ref message);
        }
        #endregion
    }
}

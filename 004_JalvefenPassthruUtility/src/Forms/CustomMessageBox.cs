using System.Windows.Forms;

namespace Jalvefen.Passthru.Utility.Forms
{
    /// <summary>
    /// The program's message box, shown over its owner.
    /// </summary>
    public class CustomMessageBox
    {
        public static DialogResult ShowMessageBox(Form owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, message, caption, buttons, icon);
        }
    }
}

using System;
using System.Drawing;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using Jalvefen.Passthru.Utility.Forms;

namespace Jalvefen.Passthru.Utility
{
    public class Helper
    {
        public static string GetVersion(bool showTitle = true, bool showCompileFlag = true)
        {
            StringBuilder sb = new StringBuilder();

            string compileFlag = "R";
#if DEBUG
            compileFlag = "D";
#endif

            if (showTitle)
            {
                sb.Append("Jalvefen Pass-Thru Utility v");
            }

            sb.Append(Application.ProductVersion);

            if (showCompileFlag)
            {
                sb.Append(" " + compileFlag);
            }

            return sb.ToString();
        }

        public class ListViewHelper
        {
            public static void ResizeColumn(ListView listView, int columnIndex, int minWidth)
            {
                if (listView == null || columnIndex >= listView.Columns.Count)
                {
                    return;
                }

                listView.Columns[columnIndex].Width = -1;

                if (listView.Columns[columnIndex].Width < minWidth)
                {
                    listView.Columns[columnIndex].Width = minWidth;
                }
            }
            
            public static void AlternateRowColor(ListView listView)
            {
                AlternateRowColor(listView, Jalvefen.Passthru.Utility.Properties.Settings.Default.AlternateRowColor);
            }

            public static void AlternateRowColor(ListView listView, Color color)
            {
                bool alternate = false;
                
                if (listView == null)
                {
                    return;
                }

                listView.BeginUpdate();
                foreach (ListViewItem item in listView.Items)
                {
                    item.BackColor = (alternate) ? color : listView.BackColor;
                    alternate = !alternate;
                }
                listView.EndUpdate();
            }
            
            public static void SetSpacing(ListView listView, int leftPadding, int topPadding)
            {
                if (listView == null || listView.LargeImageList == null)
                {
                    return;
                }
                
                //Decrease value for decrease a space
                //Update values
                leftPadding += listView.LargeImageList.ImageSize.Width;
                topPadding += listView.LargeImageList.ImageSize.Height;
                int value = (leftPadding & 0xFFFF) | (topPadding << 16);
                User32Wrapper.SendMessage(listView.Handle, 0x1035, 0, value);
            }
        }

        public static StringBuilder MarshallCString(string inString)
        {
            StringBuilder tempStr = new StringBuilder(inString.Length + 1);

            inString = inString + "\0";

            tempStr.Append(inString.ToCharArray());

            return tempStr;

        }

        public static string StandardizeVersion(string version, string defaultValue = "--")
        {
            try
            {
                Version versionToAdapt = new Version(version);
                version = new Version(versionToAdapt.Major, versionToAdapt.Minor, Math.Max(versionToAdapt.Build, 0), Math.Max(versionToAdapt.Revision, 0)).ToString();
                return version;
            }
            catch
            {
                return defaultValue;
            }

        }

        public static bool TryGetVersion(string versionDescription, out Version returnVersion)
        {
            returnVersion = null;
            try
            {
                returnVersion = new Version(versionDescription);
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

        [Conditional("DEBUG")]
        public static void DebugMessageBox(string message, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None, string caption = "DEBUG MESSAGE")
        {
            MessageBox.Show(message, caption, buttons, icon);
        }

        public static string GetStringEx(string str, string defaultValue = "")
        {

            try
            {
                return PublicMembers.CurrentResourceManager.GetString(str, PublicMembers.CurrentCultureInfo).Replace(@"\n", "\r\n");
            }
            catch
            {
                return string.IsNullOrEmpty(defaultValue) ? "Translation error" : defaultValue;
            }
        }
        
        public static void SetButtonColor(Button button)
        {
            SetButtonColor(button, Jalvefen.Passthru.Utility.Properties.Settings.Default.ButtonBackColor, Jalvefen.Passthru.Utility.Properties.Settings.Default.ButtonForeColor, Jalvefen.Passthru.Utility.Properties.Settings.Default.ButtonBackColorDisabled, Jalvefen.Passthru.Utility.Properties.Settings.Default.ButtonForeColorDisabled);
        }

        public static void SetButtonColor(Button button, Color backColor)
        {
            SetButtonColor(button, backColor, Jalvefen.Passthru.Utility.Properties.Settings.Default.ButtonForeColor, Jalvefen.Passthru.Utility.Properties.Settings.Default.ButtonBackColorDisabled, Jalvefen.Passthru.Utility.Properties.Settings.Default.ButtonForeColorDisabled);
            }

        public static void SetButtonColor(Button button, Color backColor, Color foreColor)
        {
            SetButtonColor(button, backColor, foreColor, Jalvefen.Passthru.Utility.Properties.Settings.Default.ButtonBackColorDisabled, Jalvefen.Passthru.Utility.Properties.Settings.Default.ButtonForeColorDisabled);
        }

        public static void SetButtonColor(Button button, Color backColor, Color foreColor, Color backColorDisabled, Color foreColorDisabled)
        {
            if (button == null)
            {
                return;
            }

            button.BackColor = button.Enabled ? backColor : backColorDisabled;
            button.ForeColor = button.Enabled ? foreColor : foreColorDisabled;
        }

        public static void SetLinkLabelColor(LinkLabel linkLabel)
        {
            SetLinkLabelColor(linkLabel, Jalvefen.Passthru.Utility.Properties.Settings.Default.LinkLabelActiveLinkColor, Jalvefen.Passthru.Utility.Properties.Settings.Default.LinkLabelDisableLinkColor, Jalvefen.Passthru.Utility.Properties.Settings.Default.LinkLabelLinkColor, Jalvefen.Passthru.Utility.Properties.Settings.Default.LinkLabelVisitedLinkColor);
        }

        private static void SetLinkLabelColor(LinkLabel linkLabel, Color linkLabelActiveLinkColor, Color linkLabelDisableLinkColor, Color linkLabelLinkColor, Color linkLabelVisitedLinkColor)
        {
            if (linkLabel == null)
            {
                return;
            }

            linkLabel.ActiveLinkColor = linkLabelActiveLinkColor;
            linkLabel.DisabledLinkColor = linkLabelDisableLinkColor;
            linkLabel.LinkColor = linkLabelLinkColor;
            linkLabel.VisitedLinkColor = linkLabelVisitedLinkColor;
        }

        public static DialogResult ShowMessageBox(Form owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult result = DialogResult.None;

            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    break;
                case MessageBoxButtons.OKCancel:
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    break;
                case MessageBoxButtons.YesNoCancel:
                    break;
                case MessageBoxButtons.YesNo:
                    break;
                case MessageBoxButtons.RetryCancel:
                    break;
            }

            result = CustomMessageBox.ShowMessageBox(owner, message, caption, buttons, icon);

            return result;
        }
    }
}

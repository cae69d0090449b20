/*
 * Shows the details of PublicMembers.CurrentPassthruDevice: name and vendor, function library,
 * configuration application, log settings and one icon per protocol. ShowPassthruInfo is the only
 * method that reads the device, so callers invoke it after assigning one. Load applies settings
 * and then localized text. Log changes made here are pushed to LibraryLog and to the device
 * object. While the form is hidden the main panel is moved off-screen to the left, and it returns
 * to the left edge when the form becomes visible.
 */
#region Using Directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalvefen.Passthru.Utility.Classes;

#endregion Using Directives

namespace Jalvefen.Passthru.Utility.Forms
{
    public partial class FrmPassthru : Form
    {
        #region Private Members

        /// <summary>
        /// Prefix for every Log.Write line, built from the type name left-aligned in a 60-character
        /// field; for example the 43-character full name of this form gets 17 trailing spaces.
        /// </summary>
        private String TAG = String.Empty;

        #endregion Private Members

        #region Constructors

        public FrmPassthru()
        {
            TAG = String.Format("{0, -60}", this.GetType());

            InitializeComponent();

            // Runs after InitializeComponent because tbllypnlMain exists only from then on; the
            // form is not yet visible, so the panel starts at minus its width.
            SetMainPanelPosition();
        }

        #endregion

        #region Form Events

        private void FrmPassthru_Load(Object sender, EventArgs e)
        {
            Log.Write(String.Format("(I) {0}, {1}(...)", TAG, "FrmPassthru_Load"));

            //----------------------------------------
            // Load from form "Settings"
            LoadSettings();

            //----------------------------------------
            // Load from resource files
            LoadText();
        }

        private void FrmPassthru_FormClosing(Object sender, FormClosingEventArgs e)
        {
            Log.Write(String.Format("(I) {0}, {1}(...)", TAG, "FrmPassthru_FormClosing"));
        }

        private void FrmPassthru_FormClosed(Object sender, FormClosedEventArgs e)
        {
            Log.Write(String.Format("(I) {0}, {1}(...)", TAG, "FrmPassthru_FormClosed"));
        }

        private void FrmPassthru_VisibleChanged(Object sender, EventArgs e)
        {
            Log.Write(String.Format("(I) {0}, {1}(...)", TAG, "FrmPassthru_VisibleChanged"));

            // Re-evaluated on each visibility change so the panel follows the form's Visible
            // state.
            SetMainPanelPosition();
        }

        #endregion Form Events

        #region UI Events

        private void llblChange_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            Log.Write(String.Format("(I) {0}, {1}(...)", TAG, "llblChange_LinkClicked"));

            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // Set "Selected Path" if user already have changed it.
                folderBrowserDialog.SelectedPath = lblLogPath.Text;

                DialogResult dialogResult = folderBrowserDialog.ShowDialog();
                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // An empty or whitespace selection leaves the label, LibraryLog and device
                    // path unchanged.
                    if (String.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
                    {
                        return;
                    }

                    String selectedPath = folderBrowserDialog.SelectedPath;

                    // The chosen folder is stored in three places (label, library log and device)
                    // so they stay in step.
                    lblLogPath.Text = folderBrowserDialog.SelectedPath;

                    LibraryLog.SetLogPath(selectedPath);

                    PublicMembers.CurrentPassthruDevice.LogWritePath = selectedPath;
                }
            }
        }

        private void llblOpen_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            Log.Write(String.Format("(I) {0}, {1}(...)", TAG, "llblOpen_LinkClicked"));

            // Opens the folder stored on the device rather than the label text.
            System.Diagnostics.Process.Start(PublicMembers.CurrentPassthruDevice.LogWritePath);
        }

        private void chkLogEnable_EnabledChanged(Object sender, EventArgs e)
        {
            Log.Write(String.Format("(I) {0}, {1}(...)", TAG, "chkLogEnable_EnabledChanged"));

            llblChange.Enabled = chkLogEnable.Checked;
        }

        private void llblChange_Resize(Object sender, EventArgs e)
        {
            Log.Write(String.Format("(I) {0}, {1}(...)", TAG, "llblChange_Resize"));

            // Keeps the Open link 10 pixels to the right of the Change link.
            llblOpen.Left = llblChange.Right + 10;
        }

        private void lblLogPath_Resize(Object sender, EventArgs e)
        {
            Log.Write(String.Format("(I) {0}, {1}(...)", TAG, "lblLogPath_Resize"));

            // Lays the links out in a chain: lblLogPath ending at 18 puts llblChange at 38; if it
            // is 18 wide, it ends at 56 and llblOpen starts at 66.
            llblChange.Left = lblLogPath.Right + 20;

            llblOpen.Left = llblChange.Right + 10;
        }

        private void chkLogEnable_CheckedChanged(Object sender, EventArgs e)
        {
            Log.Write(String.Format("(I) {0}, {1}(...)", TAG, "chkLogEnable_CheckedChanged"));

            Boolean enable = chkLogEnable.Checked;

            // Both links are enabled or disabled together with the checkbox.
            llblChange.Enabled = llblOpen.Enabled = enable;

            // Each change reaches the library log and the device object.
            LibraryLog.SetStatus(enable);

            PublicMembers.CurrentPassthruDevice.LogWrite = enable;
        }

        #endregion UI Events

        #region Load Methods

        private void LoadSettings()
        {
            Log.Write(String.Format("(I) {0}, {1}()", TAG, "LoadSettings"));

            #region Form Settings

            // Overrides the white back colour set in the designer.
            this.BackColor = Properties.Settings.Default.FormBackColor;

            #endregion Form Settings

            #region Widgets Settings

            Helper.SetLinkLabelColor(llblChange);

            Helper.SetLinkLabelColor(llblOpen);

            // Attached here rather than in the designer, so Checked changes made before Load do
            // not reach LibraryLog or the device.
            chkLogEnable.CheckedChanged += new System.EventHandler(this.chkLogEnable_CheckedChanged);

            #endregion Widgets Settings
        }

        private void LoadText()
        {
            Log.Write(String.Format("(I) {0}, {1}()", TAG, "LoadText"));

            // The window title is the version string rather than a resource string.
            this.Text = Helper.GetVersion(true, true);

            // Every caption comes from a string resource ID, replacing the designer placeholders.
            lblInfo.Text = Helper.GetStringEx("IDS_INFO");
            #region Info Group Box

            lblFunctionLibraryTitle.Text = Helper.GetStringEx("IDS_FUNCTION_LIBRARY");
            lblConfigApplicationTitle.Text = Helper.GetStringEx("IDS_CONFIG_APPLICATION");

            lblLog.Text = Helper.GetStringEx("IDS_LOG");
            chkLogEnable.Text = Helper.GetStringEx("IDS_LOG_ENABLE");
            llblChange.Text = Helper.GetStringEx("IDS_CHANGE");
            llblOpen.Text = Helper.GetStringEx("IDS_OPEN");

            #endregion Info Group Box

            lblSupportedProtocols.Text = Helper.GetStringEx("IDS_SUPPORTED_PROTOCOLS");
        }

        private void ClearUI()
        {
            // Only writes a log entry; no control is reset here.
            Log.Write(String.Format("(I) {0}, {1}()", TAG, "ClearUI"));
        }

        #endregion Load Methods

        #region Internal Methods

        private void SetMainPanelPosition()
        {
            // With the form visible, Left is 0; when hidden, Left is -Width, which is -749 with
            // the designer size.
            tbllypnlMain.Left = Visible ? 0 : -tbllypnlMain.Width;
        }

        private void SetPictureBoxImage(PictureBox pictureBox, Int32 value)
        {
            // A positive channel count shows the done icon; zero or a negative count shows the
            // clear icon.
            pictureBox.Image = value > 0 ? Properties.Resources.done_gray_24 : Properties.Resources.clear_gray_24;
        }

        #endregion Internal Methods

        public void ShowPassthruInfo()
        {
            Log.Write(String.Format("(I) {0}, {1}()", TAG, "ShowPassthruInfo"));

            // With no device the method returns early, so the controls keep whatever they showed
            // before.
            if (PublicMembers.CurrentPassthruDevice == null)
                return;

            // The heading is formed as "Name, Vendor".
            lblDescription.Text = PublicMembers.CurrentPassthruDevice.Name + ", " + PublicMembers.CurrentPassthruDevice.Vendor;

            lblFunctionLibraryValue.Text = PublicMembers.CurrentPassthruDevice.FunctionLibrary;
            lblConfigApplicationValue.Text = PublicMembers.CurrentPassthruDevice.ConfigApplication;

            lblLogPath.Text = PublicMembers.CurrentPassthruDevice.LogWritePath;
            // After Load this assignment fires chkLogEnable_CheckedChanged when the value differs,
            // and the handler writes the same value back to LibraryLog and the device.
            chkLogEnable.Checked = PublicMembers.CurrentPassthruDevice.LogWrite;
            // Set directly because the handler does not run when Checked already holds the device
            // value.
            llblChange.Enabled = llblOpen.Enabled = chkLogEnable.Checked;

            // Each protocol icon reflects its own channel-count property on the device.
            SetPictureBoxImage(pbxCAN, PublicMembers.CurrentPassthruDevice.CAN_Channels);
            SetPictureBoxImage(pbxCAN_PS, PublicMembers.CurrentPassthruDevice.CAN_PS_Channels);
            SetPictureBoxImage(pbxISO14230, PublicMembers.CurrentPassthruDevice.ISO14230_Channels);
            SetPictureBoxImage(pbxISO14230_PS, PublicMembers.CurrentPassthruDevice.ISO14230_PS_Channels);

            SetPictureBoxImage(pbxISO14230, PublicMembers.CurrentPassthruDevice.ISO14230_Channels);
            SetPictureBoxImage(pbxISO14230_PS, PublicMembers.CurrentPassthruDevice.ISO14230_PS_Channels);
            SetPictureBoxImage(pbxISO15765, PublicMembers.CurrentPassthruDevice.ISO15765_Channels);
            SetPictureBoxImage(pbxISO15765_PS, PublicMembers.CurrentPassthruDevice.ISO15765_PS_Channels);

            SetPictureBoxImage(pbxISO9141, PublicMembers.CurrentPassthruDevice.ISO9141_Channels);
            SetPictureBoxImage(pbxISO9141_PS, PublicMembers.CurrentPassthruDevice.ISO9141_PS_Channels);
            SetPictureBoxImage(pbxJ1850PWM, PublicMembers.CurrentPassthruDevice.J1850PWM_Channels);
            SetPictureBoxImage(pbxJ1850PWM_PS, PublicMembers.CurrentPassthruDevice.J1850PWM_PS_Channels);
            SetPictureBoxImage(pbxJ1850VPW, PublicMembers.CurrentPassthruDevice.J1850VPW_Channels);
            SetPictureBoxImage(pbxJ1850VPW_PS, PublicMembers.CurrentPassthruDevice.J1850VPW_PS_Channels);

            SetPictureBoxImage(pbxJ2610_PS, PublicMembers.CurrentPassthruDevice.J2610_PS_Channels);

            SetPictureBoxImage(pbxSCI_A_ENGINE, PublicMembers.CurrentPassthruDevice.SCI_A_ENGINE_Channels);
            SetPictureBoxImage(pbxSCI_A_TRANS, PublicMembers.CurrentPassthruDevice.SCI_A_TRANS_Channels);
            SetPictureBoxImage(pbxSCI_B_ENGINE, PublicMembers.CurrentPassthruDevice.SCI_B_ENGINE_Channels);
            SetPictureBoxImage(pbxSCI_B_TRANS, PublicMembers.CurrentPassthruDevice.SCI_B_TRANS_Channels);

            SetPictureBoxImage(pbxSW_CAN_PS, PublicMembers.CurrentPassthruDevice.SW_CAN_PS_Channels);
            SetPictureBoxImage(pbxSW_ISO15765_PS, PublicMembers.CurrentPassthruDevice.SW_ISO15765_PS_Channels);
        }

        public void Clear()
        {
            // Delegates to ClearUI, which at present only logs the call.
            ClearUI();
        }

        public void SetBackgroundImage(Bitmap backgroundImage, ImageLayout layout = ImageLayout.Tile)
        {
            // The layout defaults to Tile and replaces the Center layout set in the designer.
            tbllypnlMain.BackgroundImage = backgroundImage;

            tbllypnlMain.BackgroundImageLayout = layout;
        }

        public void ReloadText()
        {
            // Re-reads the title and every resource caption; device values shown by
            // ShowPassthruInfo are left as they are.
            LoadText();
        }
    }
}

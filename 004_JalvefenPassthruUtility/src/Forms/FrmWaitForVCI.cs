/*
 * Shows a full-size wait screen with a warning icon and the message text stored under the key
 * IDC_CONNECT_VCI_USB. On load, the form applies the configured back color and fills in its title
 * and message. The main layout panel is placed off-screen to the left while the form is hidden and
 * at the origin while it is visible. Its position is set at construction and again on every
 * visibility change. Each handler writes a tagged entry to Log.
 */
using System;

using System.Windows.Forms;

using Jalvefen.Passthru.Utility.Classes;

namespace Jalvefen.Passthru.Utility.Forms {
    public partial class FrmWaitForVCI : Form {
        #region Private Declarations
        private string TAG                                          = string.Empty;
        #endregion

        #region Constructor
        public FrmWaitForVCI() {
            // Left-aligns the type name in a 60-character field so log columns line up; a
            // 40-character name gets 20 trailing spaces.
            TAG                                                     = string.Format("{0, -60}", this.GetType().ToString());
            InitializeComponent();
            // Must follow InitializeComponent, which creates tbllypnlMain. The form is not yet
            // visible here, so the 800-wide panel starts at Left -800.
            SetMainPanelPosition();
        }
        #endregion

        #region Private Event Handlers
        #region Form Events
        private void FrmWaitForVCI_Load(object sender, EventArgs e) {
            // Log ...
            Log.Write(string.Format("(I) {0}, FrmWaitForVCI_Load(...)", TAG));

            LoadSettings();

            // Text ...
            LoadText();
        }

        private void FrmWaitForVCI_FormClosing(object sender, FormClosingEventArgs e) {
            // Log ...
            Log.Write(string.Format("(I) {0}, FrmWaitForVCI_FormClosing(...)", TAG));
        }

        private void FrmWaitForVCI_FormClosed(object sender, FormClosedEventArgs e) {
            // Log ...
            Log.Write(string.Format("(I) {0}, FrmWaitForVCI_FormClosed(...)", TAG));
        }

        private void FrmWaitForVCI_VisibleChanged(object sender, EventArgs e) {
            // Log ...
            Log.Write(string.Format("(I) {0}, FrmWaitForVCI_VisibleChanged(...)", TAG));
            
            // Repositions the panel on every show or hide so it matches the new Visible state.
            SetMainPanelPosition();
        }
        #endregion
        #endregion

        #region Private Methods
        private void LoadSettings() {
            // Log ...
            Log.Write(string.Format("(I) {0}, LoadSettings()", TAG));

            // Appearance ...
            this.BackColor = Properties.Settings.Default.FormBackColor;
        }

        private void LoadText() {
            // Log ...
            Log.Write(string.Format("(I) {0}, LoadText()", TAG));

            // Text ...
            this.Text = Helper.GetVersion(true, true);

            // Message ...
            lblMessage.Text = Helper.GetStringEx("IDC_CONNECT_VCI_USB", "");
        }

        private void SetMainPanelPosition() {
            // Left ...
            tbllypnlMain.Left = (this.Visible) ? 0 : -tbllypnlMain.Width;
        }

        private void ClearUI() {
            // Log ...
            Log.Write(string.Format("(I) {0}, ClearUI()", TAG));
        }
        #endregion

        #region Public Methods
        public void Clear() {
            ClearUI();
        }
        public void ReloadText() {
            // Lets callers rerun LoadText after the form has loaded, refreshing both the title and
            // the message.
            LoadText();
        }
        #endregion
    }
}

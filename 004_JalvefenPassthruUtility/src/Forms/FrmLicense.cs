using System;
using System.Windows.Forms;

using Jalvefen.Passthru.Utility.Classes;


namespace Jalvefen.Passthru.Utility.Forms
{
  public partial class FrmLicense : Form
  {
    #region Private members

    private string TAG = string.Empty;

    #endregion

    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public FrmLicense()
    {
      InitializeComponent();

      // Left-aligned and padded to at least 60 characters so log entries line up. Longer type
      // names are kept whole.
      TAG = string.Format("{0, -60}", GetType().ToString());
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// Handles the FrmLicense_Load event.
    /// </summary>
    private void FrmLicense_Load(object sender, EventArgs e)
    {
      Log.Write(string.Format("(I) {0},  FrmLicense_Load(...)", TAG));

      LoadSettings();
      // LoadText is async void, so Load returns at its first await. The form shows, and both
      // buttons work, before the licence text has arrived.
      LoadText();
    }

    /// <summary>
    /// Handles the FrmLicense_FormClosing event.
    /// </summary>
    private void FrmLicense_FormClosing(object sender, FormClosingEventArgs e)
    {
      Log.Write(string.Format("(I) {0}, FrmLicense_FormClosing(...)", TAG));
    }

    /// <summary>
    /// Handles the FrmLicense_FormClosed event.
    /// </summary>
    private void FrmLicense_FormClosed(object sender, FormClosedEventArgs e)
    {
      Log.Write(string.Format("(I) {0}, FrmLicense_FormClosed(...)", TAG));
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Load settings to the Windows Form.
    /// </summary>
    private void LoadSettings()
    {
      Log.Write(string.Format("(I) {0}, LoadSettings()", TAG));

      BackColor = Properties.Settings.Default.FormBackColor;

      Helper.SetButtonColor(btnOk, Properties.Settings.Default.ButtonBackColorOk);
      Helper.SetButtonColor(btnCancel, Properties.Settings.Default.ButtonBackColorCancel);
    }

    /// <summary>
    /// Asynchronously load a specific string, based on the control name, in the selected language SKU.
    /// </summary>
    private async void LoadText()
    {
      Log.Write(string.Format("(I) {0}, LoadText()", TAG));

      Text = Helper.GetStringEx("IDS_LICENSE");

      btnOk.Text = Helper.GetStringEx("IDS_ACCEPT");
      btnCancel.Text = Helper.GetStringEx("IDS_NO_ACCEPT");

      // The await resumes on the UI synchronization context, so the RichTextBox is set on its own
      // thread. "en-GB" is passed alongside the user's culture name.
      rtxbLicense.Text = await License.ReadLicenseAsync(PublicMembers.CurrentPassthruDevice.FunctionLibrary, PublicMembers.CurrentCultureInfo.Name, "en-GB");
    }

    #endregion
  }
}

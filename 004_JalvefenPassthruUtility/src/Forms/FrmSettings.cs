using System;
using System.Drawing;
using System.Windows.Forms;

using Jalvefen.Passthru.Utility.Classes;

namespace Jalvefen.Passthru.Utility.Forms
{
  public partial class FrmSettings : Form
  {
    public delegate void EventHandler_BetaTesterChanged();
    public delegate void EventHandler_Exit();

    #region Private members

    private string TAG = string.Empty;

    #endregion

    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public FrmSettings()
    {
      // Left-aligned to 60 characters, matching the other forms' log tags.
      TAG = string.Format("{0, -60}", GetType().ToString());

      InitializeComponent();

      // Visible is still false here, so the panel starts parked off the left edge.
      SetMainPanelPosition();
    }
    #endregion

    #region Events

    public event EventHandler_BetaTesterChanged BetaTesterChanged;
    protected virtual void OnBetaTesterChanged()
    {
      // With no subscribers the event field is null, and invoking it would throw
      // NullReferenceException.
      if (BetaTesterChanged != null)
      {
        BetaTesterChanged();
      }
    }

    public event EventHandler_Exit Exit;
    protected virtual void OnExit()
    {
      if (Exit != null)
      {
        Exit();
      }
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// Handles the FrmSettings_Load event.
    /// </summary>
    private void FrmSettings_Load(object sender, EventArgs e)
    {
      Log.Write(string.Format("(I) {0}, FrmSettings_Load(...)", TAG));

      LoadSettings();
      LoadText();
    }

    /// <summary>
    /// Handles the FrmSettings_FormClosing event.
    /// </summary>
    private void FrmSettings_FormClosing(object sender, FormClosingEventArgs e)
    {
      Log.Write(string.Format("(I) {0}, FrmSettings_FormClosing(...)", TAG));
    }

    /// <summary>
    /// Handles the FrmSettings_FormClosed event.
    /// </summary>
    private void FrmSettings_FormClosed(object sender, FormClosedEventArgs e)
    {
      Log.Write(string.Format("(I) {0}, FrmSettings_FormClosed(...)", TAG));
    }

    /// <summary>
    /// Handles the FrmSettings_VisibleChanged event.
    /// </summary>
    private void FrmSettings_VisibleChanged(object sender, EventArgs e)
    {
      Log.Write(string.Format("(I) {0}, FrmSettings_VisibleChanged(...)", TAG));

      // Runs on both show and hide, keeping the panel position in step with Visible.
      SetMainPanelPosition();
    }

    /// <summary>
    /// Handles the ChkBetaTester_CheckedChanged event.
    /// </summary>
    private void ChkBetaTester_CheckedChanged(object sender, EventArgs e)
    {
      Log.Write(string.Format("(I) {0}, ChkBetaTester_CheckedChanged(...)", TAG));

      // A box set to the stored value, as ShowSettings does, is no user's choice: nothing is
      // written or asked.
      if (chkBetaTester.Checked == BetaTester.IsBetaTester())
      {
        return;
      }

      // Subscribers are told, and the update offered, only when the store reports success.
      if (BetaTester.SetBetaTester(PublicMembers.CurrentPassthruDevice.RegistryKeyName, chkBetaTester.Checked))
      {
        OnBetaTesterChanged();

        // The stored state is read back, so the update question follows only turning the programme
        // on. Turning it off asks nothing.
        if (BetaTester.IsBetaTester())
        {
          // Two resource strings joined by a blank line in one Yes/No prompt.
          if (Helper.ShowMessageBox(this, string.Format("{0}\n\n{1}", Helper.GetStringEx("IDS_BETA_TESTER_ENABLED"), Helper.GetStringEx("IDS_CHECK_FOR_UPDATES_ANSWER")), Helper.GetStringEx("IDS_BETA_TESTER"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            LaunchPTUpdater();
          }
        }
      }
    }

    /// <summary>
    /// Handles the llblCheckForUpdates_LinkClicked event.
    /// </summary>
    private void llblCheckForUpdates_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Log.Write(string.Format("(I) {0}, llblCheckForUpdates_LinkClicked(...)", TAG));
      
      if (Helper.ShowMessageBox(this, Helper.GetStringEx("IDS_CHECK_FOR_UPDATES_ANSWER"), Helper.GetStringEx("IDS_UPDATES"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        LaunchPTUpdater();
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Load settings to the Windows Form.
    /// </summary>
    private void LoadSettings()
    {
      Log.Write(string.Format("(I) {0}, LoadSettings()", TAG));

      // Form
      BackColor = Properties.Settings.Default.FormBackColor;

      // LinkLabel llblCheckForUpdates
      Helper.SetLinkLabelColor(llblCheckForUpdates);

      // Attached here rather than in the designer, so building the form raises nothing. Later
      // changes of Checked from code, as in ShowSettings, do raise it; the handler then finds the
      // stored value and does nothing.
      chkBetaTester.CheckedChanged += ChkBetaTester_CheckedChanged;
    }

    /// <summary>
    /// Load a specific string, based on the control name, in the selected language SKU from the app resource file.
    /// </summary>
    private void LoadText()
    {
      Log.Write(string.Format("(I) {0}, LoadText()", TAG));

      Text = Helper.GetVersion(true, true);
      lblDescription.Text = Helper.GetStringEx("IDS_SETTINGS");
      lblBetaTester.Text = Helper.GetStringEx("IDS_BETA_TESTER");
      chkBetaTester.Text = Helper.GetStringEx("IDS_BETA_TESTER_ENABLE");
      lblBetaTesterDescription.Text = Helper.GetStringEx("IDS_BETA_TESTER_DESCRIPTION");
      lblUpdates.Text = Helper.GetStringEx("IDS_UPDATES");
      llblCheckForUpdates.Text = Helper.GetStringEx("IDS_CHECK_FOR_UPDATES");
    }

    /// <summary>
    /// Clear main panel
    /// </summary>
    private void ClearUI()
    {
      Log.Write(string.Format("(I) {0}, ClearUI()", TAG));
    }

    /// <summary>
    /// Set the position of the main panel according to the visibility status of the form.
    /// </summary>
    private void SetMainPanelPosition()
    {
      // When hidden, Left is minus the panel width, so an 800-wide panel goes to -800, fully off
      // the left edge. When shown, it returns to 0.
      tbllypnlMain.Left = Visible ? 0 : (-tbllypnlMain.Width);
    }

    /// <summary>
    /// Set a specific image on the PictureBox, based on an int value.
    /// </summary>
    private void SetPictureBoxImage(PictureBox pictureBox, int value)
    {
      // Any positive value shows the done image. Zero and negative values show the clear image.
      pictureBox.Image = (value > 0) ? Properties.Resources.done_gray_24 : Properties.Resources.clear_gray_24;
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Show main panel.
    /// </summary>
    public void ShowSettings()
    {
      Log.Write(string.Format("(I) {0}, ShowSettings()", TAG));

      // If the stored value differs from the box, this raises CheckedChanged, whose handler
      // finds the stored value and neither writes it back nor offers an update.
      chkBetaTester.Checked = BetaTester.IsBetaTester();
    }

    /// <summary>
    /// Clear main panel
    /// </summary>
    public void Clear()
    {
      ClearUI();
    }

    /// <summary>
    /// Set a specific image to the background of table layout panel.
    /// </summary>
    public void SetBackgroundImage(Bitmap backgroundImage, ImageLayout layout = ImageLayout.Tile)
    {
      tbllypnlMain.BackgroundImage = backgroundImage;
      tbllypnlMain.BackgroundImageLayout = layout;
    }

    /// <summary>
    /// Reload UI text of the settings panel.
    /// </summary>
    public void ReloadText()
    {
      LoadText();
    }

    #endregion

    #region Functions

    private void LaunchPTUpdater()
    {
      Log.Write(string.Format("(I) {0}, LaunchPTUpdater()", TAG));

      // Start Passthru updater
      PTUpdater.Start(PublicMembers.CurrentPassthruDevice.RegistryKeyName);

      // Removing before adding keeps exactly one handler across repeated launches. Without it,
      // each launch adds another handler and OnExit would run once per launch.
      PTUpdater.Exit -= PTUpdater_Exit;
      PTUpdater.Exit += PTUpdater_Exit;
    }

    private void PTUpdater_Exit(PTUpdater.EXIT_CODES exitCode)
    {
      Log.Write(string.Format("(I) {0}, PTUpdater_Exit({1})", TAG, exitCode));

      // Only UPDATE_STARTED raises Exit. Every other outcome, including errors and no update,
      // leaves the settings form as it is.
      switch (exitCode)
      {
        case PTUpdater.EXIT_CODES.GENERIC_ERROR:
        case PTUpdater.EXIT_CODES.UPDATE_DISABLED:
        case PTUpdater.EXIT_CODES.START_CHECKIN_FAILED:
        case PTUpdater.EXIT_CODES.SETUP_INSTALLATION_FAILED:
        case PTUpdater.EXIT_CODES.NO_UPDATE:
        case PTUpdater.EXIT_CODES.UPDATE_NOT_STARTED:
        case PTUpdater.EXIT_CODES.ALREADY_RUNNING:
          break;
        case PTUpdater.EXIT_CODES.UPDATE_STARTED:
          // Invoke runs OnExit on the form's UI thread and blocks the caller until it returns. It
          // needs the window handle to exist.
          Invoke(new Action(() =>
          {
            OnExit();
          }));
          break;
        default:
          break;
      }
    }

    #endregion
  }
}

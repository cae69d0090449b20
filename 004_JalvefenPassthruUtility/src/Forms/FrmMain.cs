/*
 * Main MDI window that checks for a pass-thru device, confirms the license and then tracks a
 * diagnostic interface through a detector whose events drive the screen. Load runs PreLoad
 * (resources, culture, device lookup, registry values, language menu, texts), paints the window,
 * then runs PostLoad, which builds the four docked child forms, reads the update type and setup
 * version, finds the newest firmware files and finally starts license handling. Detector callbacks
 * and child-form events move the shared PublicMembers.ApplicationState between WaitForVCI and
 * VCIConnected. SetLayout then shows the matching child form and enables or disables the side
 * panel. Most cross-form state lives in the static PublicMembers rather than in fields here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Resources;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Jalvefen.Passthru.Utility.Classes;
using Jalvefen.Passthru.Utility.Classes.Passthru;
using Jalvefen.Passthru.Utility.Properties;
using Jalvefen.Passthru.VciDetector;

namespace Jalvefen.Passthru.Utility.Forms
{
   public partial class FrmMain : Form
   {
      #region attributi
      /// <summary>
      /// Log prefix: the type name left-aligned in 60 characters, set in the constructor so every
      /// log line of this form lines up.
      /// </summary>
      private string TAG = string.Empty;
      /// <summary>
      /// Created only by ManageLicense when the license is accepted; it stays null while the
      /// license dialog is pending or refused, which is why FormClosed checks it.
      /// </summary>
      private IVciDetector vciDetector;
      /// <summary>
      /// Child forms are null until LoadForms runs in PostLoad; ShowForm and the ?. calls below
      /// tolerate that window.
      /// </summary>
      private FrmDevice frmDevice;
      private FrmPassthru frmPassthru;
      private FrmSettings frmSettings;
      private FrmWaitForVCI frmWaitForVCI;
      /// <summary>
      /// Cleared before each close the code starts itself (no device, license refused, exit from
      /// settings) so FormClosing skips the confirmation box.
      /// </summary>
      private bool showClosingMessage = true;
      #endregion attributi

      #region costruttori
      public FrmMain()
      {
         // The "-60" alignment pads on the right, so a 40-character type name gets 20 trailing
         // spaces.
         TAG = string.Format("{0, -60}", GetType().ToString());
         InitializeComponent();
      }
      #endregion costruttori

      #region event handler sul Form
      private void FrmMain_Load(object sender, EventArgs e)
      {
         Log.Write(string.Format("(I) {0}, FrmMain_Load(...)", TAG));
         // PreLoad has already called Close when it fails, so returning here keeps PostLoad from
         // building forms on a closing window.
         if (!PreLoad())
         {
            return;
         }
         SetStatus(Helper.GetStringEx("IDS_WAIT", ""));
         // The window is shown and pending messages are pumped so the wait status is painted
         // before PostLoad runs on this same thread.
         Show();
         Application.DoEvents();
         PostLoad();
      }

      private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
      {
         Log.Write(string.Format("(I) {0}, FrmMain_FormClosing(...)", TAG));
         // A busy device form blocks closing silently, with no message, until it reports idle.
         if ((frmDevice != null) && (frmDevice.IsBusy()))
         {
            e.Cancel = true;
            return;
         }
         // The Yes/No confirmation is skipped when showClosingMessage was cleared; only an
         // explicit No cancels.
         if (showClosingMessage && (Helper.ShowMessageBox(this, Helper.GetStringEx("IDS_EXIT_QUESTION", ""), Helper.GetStringEx("IDS_CONFIRM_EXIT", ""), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
         {
            e.Cancel = true;
            return;
         }
      }

      private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
      {
         Log.Write(string.Format("(I) {0}, FrmMain_FormClosed(...)", TAG));
         // Discovery is stopped before the detector is disposed; the null check covers the case
         // where the license was never accepted.
         if (vciDetector != null)
         {
            vciDetector.StopDiscovery();
            vciDetector.Dispose();
         }

         // Each child form is closed, disposed and its field nulled so no later ?. call reaches a
         // disposed form.
         if (frmDevice != null)
         {
            frmDevice.Close();
            frmDevice.Dispose();
            frmDevice = null;
         }
         if (frmPassthru != null)
         {
            frmPassthru.Close();
            frmPassthru.Dispose();
            frmPassthru = null;
         }
         if (frmSettings != null)
         {
            frmSettings.Close();
            frmSettings.Dispose();
            frmSettings = null;
         }

         if (frmWaitForVCI != null)
         {
            frmWaitForVCI.Close();
            frmWaitForVCI.Dispose();
            frmWaitForVCI = null;
         }
      }
      #endregion event handler sul Form
      #region event handler sulla menu strip
      /// <summary>
      /// The New item is hidden in the designer and this handler only logs.
      /// </summary>
      private void newToolStripMenuItem_Click(object sender, EventArgs e)
      {
         Log.Write(string.Format("(I) {0}, newToolStripMenuItem_Click(...)", TAG));
      }

      private void exitToolStripMenuItem_Click(object sender, EventArgs e)
      {
         Log.Write(string.Format("(I) {0}, exitToolStripMenuItem_Click(...)", TAG));
         Close();
      }

      private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
      {
         Log.Write(string.Format("(I) {0}, aboutToolStripMenuItem_Click(...)", TAG));
         // The using block disposes the About dialog once the modal call returns.
         using (AboutBox box = new AboutBox())
         {
            box.ShowDialog();
         }
      }
      #endregion event handler sulla menu strip

      /// <summary>
      /// Radio-style language switch: ignores senders that are not menu items, items without a
      /// CultureInfo tag and the item already checked.
      /// </summary>
      private void LanguageMenuItem_Click(object sender, EventArgs e)
      {
         Log.Write(string.Format("(I) {0}, MenuItem_CheckedChanged(...)", TAG));
         ToolStripMenuItem item = sender as ToolStripMenuItem;
         if (item == null)
         {
            return;
         }

         CultureInfo tag = item.Tag as CultureInfo;
         if (tag == null)
         {
            return;
         }

         if (item.Checked)
         {
            return;
         }

         item.Checked = true;
         // GetCurrentParent is the Language drop-down, whose entries all come from LoadLanguages,
         // so each one casts to ToolStripMenuItem.
         foreach(var newItem in item.GetCurrentParent().Items)
         {
            if(newItem != item)
            {
               (newItem as ToolStripMenuItem).Checked = false;
            }
         }
         // The culture is stored first so the text reloads below run after the change; the LCID is
         // then written under the current-user key so PreLoad reads it on the next start.
         PublicMembers.CurrentCultureInfo = item.Tag as CultureInfo;
         LoadText();
         frmDevice?.ReloadText();
         frmPassthru?.ReloadText();
         frmSettings?.ReloadText();
         frmWaitForVCI?.ReloadText();
         LanguageManager.SetSetupLanguageIntoRegistry(PublicMembers.HKEY_CURRENT_USER_PASSTHRU_FULLPATH, PublicMembers.CurrentCultureInfo.LCID);
      }

      #region event handler del btnVCIInfo
      /// <summary>
      /// Each side-panel button hides the other two content forms and shows its own; the wait form
      /// needs no hiding because the panel is only enabled in VCIConnected, where SetLayout has
      /// already hidden it.
      /// </summary>
      private void btnVCIInfo_Click(object sender, EventArgs e)
      {
         Log.Write(string.Format("(I) {0}, btnVCIInfo_Click(...)", TAG));
         ShowForm(frmPassthru, false);
         ShowForm(frmSettings, false);
         ShowForm(frmDevice, true);
      }

      /// <summary>
      /// Shared EnabledChanged handler for all three side-panel buttons, wired in the designer; it
      /// recolors whichever button raised it.
      /// </summary>
      private void btnVCIInfo_EnabledChanged(object sender, EventArgs e)
      {
         Log.Write(string.Format("(I) {0}, btnVCIInfo_EnabledChanged(...)", TAG));
         Helper.SetButtonColor(sender as Button);
      }
      #endregion event handler del btnVCIInfo
      #region event handler del btnDLLInformation
      private void btnDLLInformation_Click(object sender, EventArgs e)
      {
         Log.Write(string.Format("(I) {0}, btnDLLInformation_Click(...)", TAG));
         ShowForm(frmDevice, false);
         ShowForm(frmSettings, false);
         ShowForm(frmPassthru, true);
      }
      #endregion event handler del btnDLLInformation
      #region event handler del btnSettings
      private void btnSettings_Click(object sender, EventArgs e)
      {
         Log.Write(string.Format("(I) {0}, btnSettings_Click(...)", TAG));
         ShowForm(frmDevice, false);
         ShowForm(frmPassthru, false);
         ShowForm(frmSettings, true);
      }
      #endregion event handler del btnSettings

      #region event handler del vciDetector
      /// <summary>
      /// Also called directly with NoVci by the device form's update-completed and disconnect
      /// handlers to force the wait state. Discovery is stopped, the layout is changed only if the
      /// state differs, and discovery restarts at the end.
      /// </summary>
      private void VciDetector_ErrorReceived(DetectErrors detectError)
      {
         vciDetector.StopDiscovery();
         if (PublicMembers.ApplicationState != ApplicationStates.WaitForVCI)
         {
            PublicMembers.ApplicationState = ApplicationStates.WaitForVCI;
            SetLayout();
         }
         switch (detectError)
         {
            case DetectErrors.NoVci:
               break;
            case DetectErrors.TooMuchBootVci:
            case DetectErrors.TooMuchSerialPortVci:
            case DetectErrors.TooMuchHidVci:
               // Invoke is synchronous, so with too many interfaces discovery only restarts after
               // the user dismisses the warning box.
               Invoke(new Action(() => { Helper.ShowMessageBox(this, Helper.GetStringEx("IDS_TOO_MUCH_VCI_DETECTED", ""), Helper.GetStringEx("IDS_WARNING", ""), MessageBoxButtons.OK, MessageBoxIcon.Warning); }));
               break;
            default:
               break;
         }
         vciDetector.StartDiscovery(0);
      }

      /// <summary>
      /// Only the WaitForVCI state reacts: it stores the detected info and switches to
      /// VCIConnected. Repeat detections while connected are ignored, and other states only log a
      /// warning.
      /// </summary>
      private void VciDetector_VCIDetected(VciInfo vciInfo)
      {
         switch(PublicMembers.ApplicationState)
         {
            case ApplicationStates.WaitForVCI:
               PublicMembers.ApplicationState = ApplicationStates.VCIConnected;
               PublicMembers.CurrentVCIInfo = vciInfo;
               SetLayout();
               break;
            case ApplicationStates.VCIConnected:
               break;
            default:
               Log.Write(string.Format("(W) {0}, ... not implemented yet!)", TAG));
               break;
         }
      }

      #endregion event handler del vciDetector
      #region event handler del frmDevice
      private void FrmDevice_StatusChanged(string message)
      {
         Log.Write(string.Format("(I) {0}, FrmDevice_StatusChanged(\"{1}\")", TAG, message));
         // Invoke marshals the status update to the UI thread, since the label must be touched
         // there.
         Invoke(new Action(() => { SetStatus(message); }));
      }
  
      /// <summary>
      /// Lets the device form pause and resume discovery; vciDetector is dereferenced here without
      /// a null check.
      /// </summary>
      private void FrmDevice_TurnOnVCIDiscovery(bool on)
      {
         Log.Write(string.Format("(I) {0}, FrmDevice_TurnOnVCIDiscovery({1})", TAG, on));
         if (on)
         {
            vciDetector.StartDiscovery(0);
         }
         else
         {
            vciDetector.StopDiscovery();
         }
      }
      #endregion event handler del frmDevice
      #region event handler del frmDevice
      private void FrmDevice_UpdateProgress(int value, int maximum)
      {
         Log.Write(string.Format("(I) {0}, FrmDevice_UpdateProgress({1}, {2})", TAG, value, maximum));
         // Progress is forwarded through Invoke to SetUpdateProgress on the UI thread.
         Invoke(new Action(() => { SetUpdateProgress(value, maximum); }));
      }

      private void FrmDevice_UpdateCompleted()
      {
         Log.Write(string.Format("(I) {0}, FrmDevice_UpdateCompleted()", TAG));
         // (0, 0) resets the bar: SetUpdateProgress sets Value 0 and Maximum 0. The completed
         // update is then handled like a disconnect, so the app returns to waiting for the
         // interface.
         Invoke(new Action(() => { SetUpdateProgress(0, 0); }));
         VciDetector_ErrorReceived(DetectErrors.NoVci);
      }

      private void FrmDevice_DisconnectRequest()
      {
         Log.Write(string.Format("(I) {0}, FrmDevice_DisconnectRequest()", TAG));
         VciDetector_ErrorReceived(DetectErrors.NoVci);
      }
      #endregion event handler del frmDevice

      #region event handler del frmSettings
      private void FrmSettings_BetaTesterChanged()
      {
         Log.Write(string.Format("(I) {0}, FrmSettings_BetaTesterChanged()", TAG));
         // Settings changed the update type, so the tiled tester backgrounds are recomputed.
         SetUpdateTypeLayout();
      }

      private void FrmSettings_Exit()
      {
         Log.Write(string.Format("(I) {0}, FrmSettings_Exit()", TAG));
         // Settings asked to quit, so the confirmation box is suppressed before closing.
         showClosingMessage = false;
         Close();
      }
      #endregion event handler del frmSettings

      #region metodi private
      private bool PreLoad()
      {
         Log.Write(string.Format("(I) {0}, PreLoad()", TAG));
         // The resource manager must exist before any GetStringEx call, including the error box a
         // few lines below.
         PublicMembers.CurrentResourceManager = new ResourceManager("Jalvefen.Passthru.Utility.Translations.JalvefenPassthruUtility", GetType().Assembly);
         if (PublicMembers.CurrentCultureInfo == null)
         {
            // Falls back to the OS UI culture when no culture was set earlier.
            PublicMembers.CurrentCultureInfo = CultureInfo.CurrentUICulture;
         }

         if (!LoadPassthruDevices())
         {
            // No matching device: exit code set, error shown, window closed without confirmation,
            // and false tells Load to skip PostLoad.
            PublicMembers.ExitCode = ExitCodes.PassThruNotInstalled;
            Helper.ShowMessageBox(this, Helper.GetStringEx("IDS_PASSTHRU_NOT_INSTALLED", ""), Helper.GetStringEx("IDS_ERROR", ""), MessageBoxButtons.OK, MessageBoxIcon.Error);
            showClosingMessage = false;
            Close();
            return false;
         }
         // solo se tutto è Ok
         CurrentUserRegistryManager.UpdateCurrentUserRegistryValues(PublicMembers.CurrentPassthruDevice.RegistryKeyName);
         PublicMembers.CurrentPassthruDevice.LogWrite = LibraryLog.GetStatus();
         // Reads the stored language from the registry, passing the current culture's LCID; this
         // must precede LoadLanguages, which checks the menu item whose LCID matches.
         PublicMembers.CurrentCultureInfo = LanguageManager.GetSetupLanguageFromRegistry(PublicMembers.HKEY_CURRENT_USER_PASSTHRU_FULLPATH, PublicMembers.CurrentCultureInfo.LCID);
         LoadLanguages();
         LoadText();
         Helper.SetButtonColor(btnVCIInfo);
         Helper.SetButtonColor(btnDLLInformation);
         Helper.SetButtonColor(btnSettings);
         return true;
      }

      /// <summary>
      /// LoadForms goes first because LoadUpdateType touches frmSettings and the child backgrounds;
      /// ManageLicense goes last because SetLayout shows and clears the child forms.
      /// </summary>
      private void PostLoad()
      {
         Log.Write(string.Format("(I) {0}, PostLoad()", TAG));
         LoadForms();
         LoadUpdateType();
         LoadSetupVersion();
         LoadAvailablePasstrhtuFirmware();
         LoadAvailableDiagnosisFirmware();
         ManageLicense();
      }

      /// <summary>
      /// Accepted license: wait layout is set first, then the detector is created, its events
      /// subscribed and discovery started. Otherwise the License state opens the modal license
      /// dialog, whose OK stores the status and calls this method again, now taking the accepted
      /// branch.
      /// </summary>
      private void ManageLicense()
      {
         bool status = false;
         Log.Write(string.Format("(I) {0}, ManageLicense()", TAG));
         status = Classes.License.GetStatus(PublicMembers.HKEY_CURRENT_USER_PASSTHRU_FULLPATH);
         if (status)
         {
            PublicMembers.ApplicationState = ApplicationStates.WaitForVCI;
            SetLayout();
            vciDetector = VciDetectorFactory.CreateVciDetectorOnlyTxxCortex();
            vciDetector.ErrorReceived += VciDetector_ErrorReceived;
            vciDetector.VciDetected += VciDetector_VCIDetected;
            vciDetector.StartDiscovery(0);
         }
         else
         {
            PublicMembers.ApplicationState = ApplicationStates.License;
            SetLayout();
         }
      }

      private void LoadText()
      {
         Log.Write(string.Format("(I) {0}, LoadText()", TAG));
         // Window title comes from the version text; this method runs from PreLoad and again on
         // every language change.
         Text = Helper.GetVersion(true, true);
         newToolStripMenuItem.Text = Helper.GetStringEx("IDS_NEW", "");
         languageToolStripMenuItem.Text = Helper.GetStringEx("IDS_SETTINGS", "");
         languageToolStripMenuItem.Text = Helper.GetStringEx("IDS_LANGUAGE", "");
         exitToolStripMenuItem.Text = Helper.GetStringEx("IDS_EXIT", "");
         btnVCIInfo.Text = Helper.GetStringEx("IDS_VCI_INFO", "");
         btnDLLInformation.Text = Helper.GetStringEx("IDS_PASSTHRU_DLL_INFO", "");
         btnSettings.Text = Helper.GetStringEx("IDS_SETTINGS", "");
      }

      /// <summary>
      /// Builds one menu item per available language, labeled with its adapted native name and
      /// tagged with its CultureInfo. Items are appended, not replaced, so this runs once, from
      /// PreLoad.
      /// </summary>
      private void LoadLanguages()
      {
         List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
         Log.Write(string.Format("(I) {0}, LoadLanguages()", TAG));
         foreach (CultureInfo item in LanguageManager.GetAvailableLanguages())
         {
            ToolStripMenuItem newItem = new ToolStripMenuItem(LanguageManager.AdaptLanguageDescription(item.NativeName));
            newItem.Tag = item;
            newItem.Checked = (item.LCID == PublicMembers.CurrentCultureInfo.LCID);
            newItem.Click += LanguageMenuItem_Click;
            items.Add(newItem);
         }
         // Sorted by displayed text with culture-aware CompareTo, so "Deutsch" is listed before
         // "English".
         items.Sort((a, b) => { return a.Text.CompareTo(b.Text); });
         languageToolStripMenuItem.DropDownItems.AddRange(items.ToArray());
      }

      /// <summary>
      /// All four child forms become docked-fill MDI children but stay hidden until SetLayout or a
      /// panel button shows one. Only the device and settings forms have events wired here.
      /// </summary>
      private void LoadForms()
      {
         Log.Write(string.Format("(I) {0}, LoadForms()", TAG));
         frmDevice = new FrmDevice();
         frmDevice.StatusChanged += FrmDevice_StatusChanged;
         frmDevice.UpdateCompleted += FrmDevice_UpdateCompleted;
         frmDevice.DisconnectRequest += FrmDevice_DisconnectRequest;
         frmDevice.UpdateProgress += FrmDevice_UpdateProgress;
         frmDevice.TurnOnVCIDiscovery += FrmDevice_TurnOnVCIDiscovery;
         frmDevice.MdiParent = this;
         frmDevice.Dock = DockStyle.Fill;

         frmPassthru = new FrmPassthru();
         frmPassthru.MdiParent = this;
         frmPassthru.Dock = DockStyle.Fill;
         // Pass-thru information is filled at creation time, once per run.
         frmPassthru.ShowPassthruInfo();

         frmSettings = new FrmSettings();
         frmSettings.MdiParent = this;
         frmSettings.Dock = DockStyle.Fill;
         frmSettings.BetaTesterChanged += FrmSettings_BetaTesterChanged;
         frmSettings.Exit += FrmSettings_Exit;

         frmWaitForVCI = new FrmWaitForVCI();
         frmWaitForVCI.MdiParent = this;
         frmWaitForVCI.Dock = DockStyle.Fill;
      }

      private void SetLayout()
      {
         Log.Write(string.Format("(I) {0}, SetLayout()", TAG));
         // Unknown does nothing. WaitForVCI and VCIConnected go through Invoke because detector
         // callbacks call this. The License case runs directly on the caller's thread, which is
         // the UI thread via PostLoad.
         switch (PublicMembers.ApplicationState)
         {
            case ApplicationStates.Unknown:
               return;
            case ApplicationStates.WaitForVCI:
               Invoke(new Action(() => {
                  SetStatus(Helper.GetStringEx("IDS_WAIT_FOR_VCI", ""));
                  pnlMenu.Enabled = false;
                  // Stored interface info is reset and both data forms cleared, so a reconnect
                  // starts from empty screens.
                  PublicMembers.CurrentVCIInfo.Reset();
                  ShowForm(frmDevice, false);
                  ShowForm(frmPassthru, false);
                  ShowForm(frmSettings, false);
                  ShowForm(frmWaitForVCI, true);
                  frmDevice.Clear();
                  frmPassthru.Clear();
               }));
               return;
            case ApplicationStates.VCIConnected:
               Invoke(new Action(() =>
               {
                  SetStatus(Helper.GetStringEx("IDS_READY", ""));
                  pnlMenu.Enabled = true;
                  ShowForm(frmWaitForVCI, false);
                  ShowForm(frmPassthru, false);
                  ShowForm(frmSettings, false);
                  ShowForm(frmDevice, true);
                  // The device form is shown before UpdateDevice refreshes it for the newly
                  // detected interface.
                  frmDevice.UpdateDevice();
               }));
               return;
            case ApplicationStates.License:
               SetStatus(Helper.GetStringEx("IDS_READY", ""));
               using (FrmLicense frm = new FrmLicense())
               {
                  frm.Owner = this;
                  // OK stores the license and re-enters ManageLicense; any other result closes the
                  // app without the confirmation box.
                  if (frm.ShowDialog() == DialogResult.OK)
                  {
                     Classes.License.SetStatus(PublicMembers.HKEY_CURRENT_USER_PASSTHRU_FULLPATH, true);
                     ManageLicense();
                  }
                  else
                  {
                     showClosingMessage = false;
                     Close();
                  }
               }
               return;
            default:
               break;
         }
      }

      /// <summary>
      /// Takes Control so any child form fits; a null form is a no-op.
      /// </summary>
      private void ShowForm(Control form, bool show)
      {
         if(show)
         {
            form?.Show();
         }
         else
         {
            form?.Hide();
         }
      }

      private bool LoadPassthruDevices()
      {
         Log.Write(string.Format("(I) {0}, LoadPassthruDevices()", TAG));
         // Names are upper-cased before the substring test, so the match ignores case; the first
         // match becomes the current device.
         List<PassthruDevice> list = PassthruDetect.ListDevices().Where(x => x.Name.ToUpper().Contains("JALVEFEN NAVIGATOR TXT")).ToList();
         if (list.Count == 0)
         {
            return false;
         }

         PublicMembers.CurrentPassthruDevice = list[0];
         return true;
      }

      /// <summary>
      /// Writes the version string as the APIVersion value under the device's registry key; any
      /// exception is reported as false.
      /// </summary>
      public bool SetApplicationVersion()
      {
         try
         {
            Registry.SetValue(PublicMembers.CurrentPassthruDevice.RegistryKeyName, "APIVersion", Helper.GetVersion(false, false));
         }
         catch (Exception)
         {
            return false;
         }
         return true;
      }

      private void LoadAvailablePasstrhtuFirmware()
      {
         Log.Write(string.Format("(I) {0}, LoadAvailablePasstrhtuFirmware()", TAG));
         try
         {
            string file = VersionComparer.GetMaxUpdateFile(PublicMembers.Path.LocalFirmwarePath, "fwpt_", ".bin", '_');
            Log.Write(string.Format("(I) {0}, GetMaxUpdateFile(\"{1}\", \"fwpt_\", \".bin\", '_') return \"{2}\"", TAG, PublicMembers.Path.LocalFirmwarePath, file));
            string stringVersion = VersionComparer.GetVersion(file, "fwpt_", '_', '.', "0.0.0.0");
            Log.Write(string.Format("(I) {0}, VersionComparer.GetVersion(\"{1}\", \"fwpt_\", \".bin\", '_', '.', \"0.0.0.0\")", TAG, file));
            // Version needs a dotted numeric string; if parsing or lookup throws, the catch logs
            // it and PublicMembers.PassthruFirmwareAvailable keeps its previous value, which the
            // last log line prints.
            Version version = new Version(stringVersion);
            PublicMembers.PassthruFirmwareAvailable = new FirmwareVersion(version, file);
         }
         catch (Exception ex)
         {
            Log.Write(string.Format("(E) {0}, {1}", TAG, ex.Message));
         }
         Log.Write(string.Format("(I) {0}, Available Passthru Firmware = {1}", TAG, PublicMembers.PassthruFirmwareAvailable.ToString()));
      }

      /// <summary>
      /// Same lookup for diagnosis firmware but with no try/catch, so failures propagate to
      /// LoadAvailableDiagnosisFirmware and out of PostLoad.
      /// </summary>
      private FirmwareVersion GetLocalDiagnosisFirmwareVersion()
      {
         Log.Write(string.Format("(I) {0}, GetLocalDiagnosisFirmwareVersion()", TAG));
         string fileName = VersionComparer.GetMaxUpdateFile(PublicMembers.Path.LocalFirmwarePath, "txxcx_", ".bin", '_');
         Version localVersion = new Version(VersionComparer.GetVersion(fileName, "txxcx_", '_', '.', "0.0.0.0"));
         FirmwareVersion localFirmwareVersion = new FirmwareVersion(localVersion, fileName);
         Log.Write(string.Format("(I) {0}, return {1}", TAG, localFirmwareVersion.ToString()));
         return localFirmwareVersion;
      }

      /// <remarks>
      /// Tra tutte le versioni disponibili, così come letto nei vari path, restituisce quella massima
      /// </remarks>
      /// <remarks>
      /// A questa fase la versione del firmware locale è massima, sarà poi il setup della VCI ad
      /// aggiornare eventualmente con il firmware rimasto nei percorsi dell'applicazione
      /// </remarks>
      private void LoadAvailableDiagnosisFirmware()
      {
         string fileName = string.Empty;
         Version firmwareVersion = null;
         FirmwareVersion maxDiagnosisFirmware = null;
         FirmwareVersion localFirmwareVersion = null;
         List<string> firmwareToSpread = new List<string>();

         Log.Write(string.Format("(I) {0}, LoadAvailableDiagnosisFirmware()", TAG));
         localFirmwareVersion = GetLocalDiagnosisFirmwareVersion();
         // Clones are used so that raising the maximum never alters the local version object that
         // is compared against later.
         maxDiagnosisFirmware = (FirmwareVersion)localFirmwareVersion.Clone();
         foreach (string basePath in GetDiagnosisFirmwarePathList())
         {
            fileName = VersionComparer.GetMaxUpdateFile(basePath, "txxcx_", ".bin", '_');
            firmwareVersion = new Version(VersionComparer.GetVersion(fileName, "txxcx_", '_', '.', "0.0.0.0"));
            FirmwareVersion diagnosisFirmwareVersion = new FirmwareVersion(firmwareVersion, fileName);
            // Example: local 2.1, one install path holds 2.3 and another 2.0; 2.3 becomes the
            // maximum and only the 2.0 path is queued to receive the local file.
            if (maxDiagnosisFirmware < diagnosisFirmwareVersion)
            {
               maxDiagnosisFirmware = (FirmwareVersion)diagnosisFirmwareVersion.Clone();
            }
            if (diagnosisFirmwareVersion < localFirmwareVersion)
            {
               Log.Write(string.Format("(W) {0}, Found installed firmware {1} => copy local firmware required {2}", TAG, diagnosisFirmwareVersion.ToString(), localFirmwareVersion.ToString()));
               // The destination keeps the local file's name, placed in the outdated install's
               // firmware folder.
               string destination = Path.Combine(basePath, Path.GetFileName(localFirmwareVersion.FileName));
               firmwareToSpread.Add(destination);
            }
         }

         // The copy runs as a background task so loading continues without waiting for the
         // spreader process to start.
         Task<bool> task = Task.Factory.StartNew(() => { return SpreadFirmwareToInstallDirs(localFirmwareVersion.FileName, firmwareToSpread); });

         PublicMembers.DiagnosisFirmwareAvailable = (FirmwareVersion)maxDiagnosisFirmware.Clone();
         Log.Write(string.Format("(I) {0}, Available Diagnosis Firmware = {1}", TAG, PublicMembers.DiagnosisFirmwareAvailable.ToString()));
      }

      /// <summary>
      /// Hands the copying to an external spreader executable. An empty destination list does
      /// nothing and returns true; a missing source or spreader logs a warning and returns false.
      /// </summary>
      private bool SpreadFirmwareToInstallDirs(string source, List<string> destinationList)
      {
         string fileName;
         bool result = true;
         string destinations = string.Join(",", destinationList);
         Log.Write(string.Format("(I) {0}, SpreadFirmwareToInstallDirs(\"{1}\", \"{2}\")", TAG, source, destinations));
         try
         {
            if (!string.IsNullOrEmpty(destinations))
            {
               if (File.Exists(source))
               {
                  // With source S and destinations A and B the arguments are "source=S"
                  // "destinations=A,B", each quoted as a whole so spaces in paths survive.
                  string arguments = string.Format("\"source={0}\" \"destinations={1}\"", source, destinations);
                  fileName = PublicMembers.Path.FirmwareSpreader;
                  if (File.Exists(fileName))
                  {
                     ProcessStartInfo psi = new ProcessStartInfo(fileName, arguments);
                     psi.WindowStyle = ProcessWindowStyle.Hidden;
                     Process process = new Process();
                     // EnableRaisingEvents is required for Exited to fire; that handler logs the
                     // exit and disposes the process, since nothing here waits for it.
                     process.EnableRaisingEvents = true;
                     process.Exited += (sender, e) => { Log.Write(string.Format("(I) {0}, \"{1}\" exited", TAG, fileName)); process.Dispose(); };
                     process.StartInfo = psi;
                     process.Start();
                  }
                  else
                  {
                     Log.Write(string.Format("(W) {0}, File not found: \"{1}\"", TAG, fileName));
                     result = false;
                  }
               }
               else
               {
                  Log.Write(string.Format("(W) {0}, File not found: \"{1}\"", TAG, source));
                  result = false;
               }
            }
         }
         catch (Exception ex)
         {
            Log.Write(string.Format("(E) {0}, {1}", TAG, ex.Message));
            result = false;
         }
         return result;
      }

      /// <remarks>
      /// Cerca se esistono almeno delle versioni del firmware diagnostico tra quelle non fornite nel setup
      /// di passthru
      /// </remarks>
      private List<string> GetDiagnosisFirmwarePathList()
      {
         // Scans three machine-wide registry keys, skipping missing ones. Each subkey not in the
         // exception list (case-insensitive) with a non-empty InstallDir yields InstallDir +
         // subkey name + the fixed firmware subfolder.
         List<string> firmwareSubKeys = new List<string> { @"Software\texaidc5", @"Software\jalvefenQS", @"Software\texaidc4" };
         List<string> firmwareExceptions = new List<string> { "common", "T_I40" };
         List<string> firmwarePathes = new List<string>();
         RegistryKey regKey = null;
         Log.Write(string.Format("(I) {0}, GetDiagnosisFirmwarePathList()", TAG));
         try
         {
            foreach(string subKey in firmwareSubKeys)
            {
               Log.Write(string.Format("(I) {0}, Try to open registry key {1} ...", TAG, subKey));
               regKey = Registry.LocalMachine.OpenSubKey(subKey);
               if (regKey == null)
               {
                  Log.Write(string.Format("(W) {0}, ... FAILED", TAG));
                  continue;
               }

               Log.Write(string.Format("(I) {0}, ... SUCCESS", TAG));
               string[] firmwareDirectories = regKey.GetSubKeyNames();
               foreach (string s in firmwareDirectories)
               {
                  if (firmwareExceptions.Contains(s, StringComparer.OrdinalIgnoreCase))
                  {
                     continue;
                  }
                  RegistryKey k = regKey.OpenSubKey(s);
                  if (k != null)
                  {
                     string basepath = (string)k.GetValue("InstallDir", string.Empty);
                     if (!string.IsNullOrEmpty(basepath))
                     {
                        // InstallDir is concatenated directly, so it must end with a separator:
                        // "X\" with subkey "S" gives "X\S\data\autodia\firmware".
                        firmwarePathes.Add(string.Format(@"{0}{1}\data\autodia\firmware", basepath, s));
                     }
                     k.Close();
                  }
               }
               regKey.Close();
            }
         }
         catch (Exception ex)
         {
            // An exception ends the scan of the remaining keys, but paths collected so far are
            // still returned.
            Log.Write(string.Format("(E) {0}, {1}", TAG, ex.Message));
         }
         foreach (string s in firmwarePathes)
         {
            Log.Write(string.Format("(I) {0}, Jalvefen IDCx path: \"{1}\"", TAG, s));
         }
         return firmwarePathes;
      }

      private void SetStatus(string message)
      {
         Log.Write(string.Format("(I) {0}, SetStatus(\"{1}\")", TAG, message));
         tslStatus.Text = message;
      }

      private void SetUpdateProgress(int value, int maximum)
      {
         Log.Write(string.Format("(I) {0}, SetUpdateProgress({1}, {2})", TAG, value, maximum));
         // A zero value starts a new run: Maximum is only changed here, so each run must begin
         // with value 0. Example: (0, 50) then (20, 50) leaves the bar at 20 of 50.
         if (value == 0)
         {
            tsprbUpdate.Value = 0;
            tsprbUpdate.Step = 10;
            tsprbUpdate.Maximum = maximum;
         }
         // Value must lie within the bar's range or ProgressBar throws, so a value above the last
         // Maximum set here fails.
         tsprbUpdate.Value = value;
      }

      private void LoadUpdateType()
      {
         Log.Write(string.Format("(I) {0}, LoadBetaTester()", TAG));
         // Reads the update type from the device's registry key into the static BetaTester before
         // the settings form and backgrounds use it.
         BetaTester.UpdateType = BetaTester.GetUpdateType(PublicMembers.CurrentPassthruDevice.RegistryKeyName);
         frmSettings?.ShowSettings();
         SetUpdateTypeLayout();
      }

      private void SetUpdateTypeLayout()
      {
         Log.Write(string.Format("(I) {0}, SetUpdateTypeLayout()", TAG));
         // Beta tester takes precedence over IsAlfaTester; when neither holds, null clears the
         // tiled background on the panel and all three content forms.
         Bitmap image = BetaTester.IsBetaTester() ? Resources.beta_tester : BetaTester.IsAlfaTester() ? Resources.alfa_tester : null;
         pnlMenu.BackgroundImage = image;
         pnlMenu.BackgroundImageLayout = ImageLayout.Tile;
         frmDevice?.SetBackgroundImage(image, ImageLayout.Tile);
         frmPassthru?.SetBackgroundImage(image, ImageLayout.Tile);
         frmSettings?.SetBackgroundImage(image, ImageLayout.Tile);
      }

      private void LoadSetupVersion()
      {
         Log.Write(string.Format("(I) {0}, LoadSetupVersion()", TAG));
         // Label shows "Setup v." followed by whatever SetupVersion reads from the device's
         // registry key.
         lblSetupVersion.Text = "Setup v." + SetupVersion.Read(PublicMembers.CurrentPassthruDevice.RegistryKeyName);
      }
      #endregion metodi private

   }
}

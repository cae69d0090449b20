/*
 * Shows one connected VCI's details and runs a timer-paced state machine that reads those details
 * and installs firmware. The details are serial number, hardware revision, CAN support, lock
 * state, firmware, and the Pass-Thru library and API versions. UpdateDevice clears the view and
 * enters GET_INFO. Each step sets CurrentState and calls ProcessState(delay), whose one-shot timer
 * runs ProcessState() on the UI thread 500 ms later, while VCIInfoReader, PassthruInfoReader and
 * UpdateCortex report back through events that either schedule the next step or return to READY.
 * Reader callbacks may arrive off the UI thread, so each display change goes through an Update...
 * method that marshals to its ...Callback with Invoke and stores the value in
 * PublicMembers.CurrentVCIInfo. The host follows along through StatusChanged, UpdateProgress,
 * UpdateCompleted, DisconnectRequest and TurnOnVCIDiscovery.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using System.Diagnostics;

using System.Timers;

using Jalvefen.Passthru.Utility;

using Jalvefen.Passthru.Utility.Classes;
using Jalvefen.Passthru.Utility.Forms;
using Jalvefen.Passthru.VciDetector;

using Action = System.Action;

namespace Jalvefen.Passthru.Utility.Forms
{
    public class FrmDevice : Form
    {
        #region delegates

        /// <summary>
        /// Raised with no data when the user presses refresh, or when the Pass-Thru query returns a
        /// status other than NoError; what happens next is up to the subscriber.
        /// </summary>
        public delegate void EventHandler_DisconnectRequest();

        /// <summary>
        /// Carries a localized status text, such as the IDS_READY string, whenever a state step,
        /// the unlock request or an install phase changes what the VCI is doing.
        /// </summary>
        public delegate void EventHandler_StatusChanged(string message);

        /// <summary>
        /// Carries !IsBusy() at the start of every state step, so the subscriber gets false while a
        /// procedure runs and true once the state is READY again.
        /// </summary>
        public delegate void EventHandler_TurnOnVCIDiscovery(bool on);

        /// <summary>
        /// Raised only after UpdateCortex reports ResetEnd, once the success message box has been
        /// closed.
        /// </summary>
        public delegate void EventHandler_UpdateCompleted();

        /// <summary>
        /// Forwards UpdateCortex progress as a value out of a maximum; every ending phase of an
        /// install resets it to 0 of 100.
        /// </summary>
        public delegate void EventHandler_UpdateProgress(
            int value,
            int maximum
        );

        #endregion
        #region enums

        /// <summary>
        ///
        /// States of a state machine
        ///
        /// </summary>

        private enum StateMachine : uint
        {
            #region enum values

            /// <summary>
            /// Idle state, and the default of a new form because its value is 0. IsBusy() is false
            /// only here. Entering it shows the IDS_READY status and, for a VCI in boot mode, the
            /// firmware warning.
            /// </summary>
            READY = 0,
            /// <summary>
            /// First step of UpdateDevice. A Boot VCI goes straight to READY, Diagnosis and
            /// PassthruSupposed go on to VCI_INFO_REQUEST, and no other mode schedules a next step.
            /// </summary>
            GET_INFO = 1,
            /// <summary>
            /// Opens the serial reader and asks for all VCI data. The state is moved to
            /// WAIT_FOR_VCI_INFO before the request, so the reader's CommandSequenceCompleted event
            /// runs that step.
            /// </summary>
            VCI_INFO_REQUEST = 2,
            /// <summary>
            /// Reached when the VCI command sequence completes. Only a PassthruSupposed VCI
            /// continues to PASSTHRU_INFO_REQUEST; any other mode returns to READY.
            /// </summary>
            WAIT_FOR_VCI_INFO = 3,
            /// <summary>
            /// Closes the serial reader and queries the Pass-Thru library asynchronously. The state
            /// stays here until PassthruInfoReceived decides between READY and a disconnect
            /// request.
            /// </summary>
            PASSTHRU_INFO_REQUEST = 4,
            /// <summary>
            /// Entry point of both install buttons. A VCI already in Boot skips straight to
            /// INSTALL_FIRMWARE; otherwise the boot-mode command is sent first.
            /// </summary>
            SET_UPDATE_MODE = 5,
            /// <summary>
            /// Reached when the boot-mode command sequence completes, and moves on to
            /// INSTALL_FIRMWARE whatever the command's result was.
            /// </summary>
            WAIT_FOR_UPDATE_MODE = 6,
            /// <summary>
            /// Closes the serial reader and hands selectedFirmwareFile to UpdateCortex. A failed
            /// update or a missing file returns to READY, while success raises UpdateCompleted and
            /// leaves the state here.
            /// </summary>
            INSTALL_FIRMWARE = 7

            #endregion
        };

        /// <summary>
        ///
        /// Pause between states of a state machine
        ///
        /// </summary>

        private const int DEFAULT_STATE_DELAY = 500;

        #endregion
        #region members

        /// <summary>
        ///
        /// TAG
        ///
        /// For log messages formatting
        ///
        /// </summary>

        private string TAG = string.Empty;

        /// <summary>
        /// Serial-port reader for VCI commands. It is created once with its handlers, reopened by
        /// each CreateVCIInfoReader call, closed before the Pass-Thru query and before installs,
        /// and disposed when the form closes.
        /// </summary>
        private VCIInfoReader vciInfoReader;

        /// <summary>
        /// Queries the Pass-Thru library; it is created once, and the received handler closes it
        /// again as soon as its single result arrives.
        /// </summary>
        private PassthruInfoReader passthruInfoReader;

        /// <summary>
        /// Runs a firmware install and reports phases and progress through OnNotify and OnProgress;
        /// it is created on the first install and kept until the form closes.
        /// </summary>
        private UpdateCortex updateCortex;

        /// <summary>
        /// Current step of the state machine. Steps that wait for a reader event set the following
        /// state before sending their command, and the event handler then calls ProcessState to run
        /// it.
        /// </summary>
        private StateMachine CurrentState;

        /// <summary>
        /// Firmware path set by the last install button. It is read later by INSTALL_FIRMWARE,
        /// which runs after at least one timer delay.
        /// </summary>
        private string selectedFirmwareFile = string.Empty;

        #endregion
        #region designer members

        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Firmware file dialog, used only by the debug-only SelectFirmware.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private Label lblDescription;
        private Label lblSerialNumber;
        private Label lblSerialNumberTitle;
        private Label lblStatus;
        private Label lblStatusTitle;
        /// <summary>
        /// Shows the lock, unlock or neutral image chosen by UpdateLockStatusCallback.
        /// </summary>
        private PictureBox pbxLockStatus;
        /// <summary>
        /// Unlock link, visible and enabled only while the VCI reports locked.
        /// </summary>
        private LinkLabel llblUnlock;
        private Label lblSingleWireCanAvailableTitle;
        private Label lblDualCanAvailableTitle;
        private Label lblCurrentFirmware;
        private Panel pnlLockStatus;
        private Label lblLockStatusDescription;
        private Label lblCurrentFirmwareTitle;
        private Label lblPassthruInfoAPIVersionTitle;
        private Label lblPassthruInfoAPIVersion;
        private Label lblPassthruDLLVersionTitle;
        private Label lblPassthruDLLVersion;
        private PictureBox pbxSingleWireCanAvailable;
        private PictureBox pbxDualCanAvailable;
        private Label lblHardwareRevision;
        private Label lblHardwareRevisionTitle;
        /// <summary>
        /// Shown by UpdatePassThruInfoCallback only when the available Pass-Thru firmware is newer
        /// than the device's.
        /// </summary>
        private Panel pnlAvailableFirmware;
        private Label lblAvailableFirmware;
        private PictureBox pbxAvailableFirmware;
        /// <summary>
        /// Root layout panel; SetMainPanelPosition slides it off the left edge while the form is
        /// hidden.
        /// </summary>
        private TableLayoutPanel tbllypnlMain;
        private TableLayoutPanel tbllypnlSerialNumber;
        private TableLayoutPanel tbllypnlStatus;
        private TableLayoutPanel tbllypnlAPIPassThruVersion;
        private TableLayoutPanel tbllypnlDllPassThruVersion;
        private TableLayoutPanel tbllypnlFirmware;
        private TableLayoutPanel tbllypnlSingleCanAvailable;
        private TableLayoutPanel tbllypnlDualCanAvailable;
        private TableLayoutPanel tbllypnlHardwareRevision;
        /// <summary>
        /// Holds the three action buttons. ProcessState enables it only when the form is idle and
        /// the VCI is not locked.
        /// </summary>
        private Panel pnlToolBar;
        private Button btnInstallDiagFirmware;
        private Button btnRefresh;
        private Button btnUpdatePTFirmware;

        #endregion
        #region events

        public event EventHandler_StatusChanged StatusChanged;

        /// <summary>
        /// The null check makes raising with no subscriber a no-op. Subscribers run on the caller's
        /// thread, which for ProcessState() is the UI thread.
        /// </summary>
        protected virtual void OnStatusChanged(
            string message
        )
        {
            if(StatusChanged != null)
                StatusChanged(message);
        }

        public event EventHandler_UpdateProgress UpdateProgress;

        /// <summary>
        /// Subscribers receive value and maximum as given, e.g. 0 and 100 after an install ends.
        /// </summary>
        protected virtual void OnUpdateProgress(
            int value,
            int maximum
        )
        {
            if(UpdateProgress != null)
                UpdateProgress(
                    value,
                    maximum
                );
        }

        public event EventHandler_UpdateCompleted UpdateCompleted;

        /// <summary>
        /// The null check lets an install finish without a subscriber.
        /// </summary>
        protected virtual void OnUpdateCompleted()
        {
            if(UpdateCompleted != null)
                UpdateCompleted();
        }

        public event EventHandler_DisconnectRequest DisconnectRequest;

        /// <summary>
        /// Called by the refresh button and by a failed Pass-Thru query.
        /// </summary>
        protected virtual void OnDisconnectRequest()
        {
            if(DisconnectRequest != null)
                DisconnectRequest();
        }

        public event EventHandler_TurnOnVCIDiscovery TurnOnVCIDiscovery;

        /// <summary>
        /// Called at the start of every ProcessState() step with !IsBusy(). The step's state has
        /// already been set by then, so the value matches the step being run.
        /// </summary>
        protected virtual void OnTurnOnVCIDiscoveryy(
            bool on
        )
        {
            if(TurnOnVCIDiscovery != null)
                TurnOnVCIDiscovery(on);
        }

        #endregion
        #region constructors/destructor

        /// <summary>
        /// InitializeComponent must run before SetMainPanelPosition, which reads tbllypnlMain and
        /// would find it null otherwise.
        /// </summary>
        public FrmDevice()
        {
            // Left-aligns the type name in a 60-character field so log lines stay in columns. For
            // example, "Jalvefen.Passthru.Utility.Forms.FrmDevice" has 39 characters and gets 21
            // trailing spaces.
            TAG = string.Format(
                "{0, -60}",
                GetType()
            );

            InitializeComponent();

            SetMainPanelPosition();
        }

        /// <summary>
        /// Releases the designer container on explicit disposal. The readers and UpdateCortex are
        /// released in FrmDevice_FormClosed instead.
        /// </summary>
        protected override void Dispose(
            bool disposing
        )
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region events handling

        /// <summary>
        /// Settings are applied first and localized texts second; both happen before the form is
        /// first shown.
        /// </summary>
        private void FrmDevice_Load(
            object sender,
            EventArgs e
        )
        {
            Log.Write(string.Format(
                "(I) {0}, FrmDevice_Load(...)",
                TAG
            ));

            LoadSettings();
            LoadText();
        }

        private void FrmDevice_FormClosing(
            object sender,
            FormClosingEventArgs e
        )
        {
            Log.Write(string.Format(
                "(I) {0}, FrmDevice_FormClosing(...)",
                TAG
            ));
        }

        private void FrmDevice_FormClosed(
            object sender,
            FormClosedEventArgs e
        )
        {
            // Frees the serial reader, the Pass-Thru reader and UpdateCortex and nulls each field,
            // so any later Create... call builds a fresh instance and wires its handlers again.
            Log.Write(string.Format(
                "(I) {0}, FrmDevice_FormClosed(...)",
                TAG
            ));

            if(vciInfoReader != null)
            {
                vciInfoReader.Close();

                vciInfoReader.Dispose();
                vciInfoReader = null;
            }

            if(passthruInfoReader != null)
            {
                passthruInfoReader.CloseAndDestroy();

                passthruInfoReader.Dispose();
                passthruInfoReader = null;
            }

            if(updateCortex != null)
            {
                updateCortex.Dispose();
                updateCortex = null;
            }
        }

        private void FrmDevice_VisibleChanged(
            object sender,
            EventArgs e
        )
        {
            Log.Write(string.Format(
                "(I) {0}, FrmDevice_VisibleChanged(...)",
                TAG
            ));

            // Keeps the main panel on-screen only while the form is visible.
            SetMainPanelPosition();
        }

        private void btn_EnabledChanged(
            object sender,
            EventArgs e
        )
        {
            Log.Write(string.Format(
                "(I) {0}, btn_EnabledChanged(...)",
                TAG
            ));

            // Shared by the three toolbar buttons; Helper.SetButtonColor recolors the sender each
            // time its Enabled value changes.
            Helper.SetButtonColor(
                (Button) sender
            );
        }

        private void lblLockStatusDescription_Resize(
            object sender,
            EventArgs e
        )
        {
            Log.Write(string.Format(
                "(I) {0}, lblLockStatusDescription_Resize(...)",
                TAG
            ));

            // Keeps the unlock link 10 pixels to the right of the lock text, whose auto-sized
            // width changes with each status. For example, a label ending at x=70 puts the link at
            // x=80.
            llblUnlock.Left = lblLockStatusDescription.Right + 10;
        }

        private void llblUnlock_LinkClicked(
            object sender,
            LinkLabelLinkClickedEventArgs e
        )
        {
            Log.Write(string.Format(
                "(I) {0}, llblUnlock_LinkClicked(...)",
                TAG
            ));

            // If a procedure is running do nothing
            if(IsBusy())
                return;

            // Unlock runs on the UI thread and waits for the online request and then, if needed,
            // the input dialog before anything is sent to the VCI.
            Unlock();
        }

        private void btnRefresh_Click(
            object sender,
            EventArgs e
        )
        {
            Log.Write(string.Format(
                "(I) {0}, btnRefresh_Click(...)",
                TAG
            ));

            // If a procedure is running do nothing
            if(IsBusy())
                return;

            // Refresh does not reread the device here; it only raises DisconnectRequest and leaves
            // the rest to the subscriber.
            OnDisconnectRequest();
        }
        
        /// <summary>
        /// Installs the Pass-Thru firmware after two dialogs: a Yes/No confirmation, where any
        /// answer but Yes cancels, and an OK-only warning that cannot cancel. ToString(4) needs the
        /// available version to define all four components, or it throws.
        /// </summary>
        private void btnUpdate_Click(
            object sender,
            EventArgs e
        )
        {
            Log.Write(string.Format(
                "(I) {0}, btnUpdate_Click(...)",
                TAG
            ));

            // If a procedure is running do nothing
            if(IsBusy())
                return;

            // Confirm firmware update
            if(Helper.ShowMessageBox(
                this,
                string.Format(
                    Helper.GetStringEx("IDS_CONFIRM_INSTALL_PASSTHRU_FIRMWARE"),
                    PublicMembers.PassthruFirmwareAvailable.CurrentVersion.ToString(4)
                ),
                Helper.GetStringEx("IDS_WARNING"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning
            ) != DialogResult.Yes)
                return;

            // Warning message
            Helper.ShowMessageBox(
                this,
                string.Format(
                    "{0}\n\n{1}",
                    Helper.GetStringEx("IDS_CRITICAL_PROCEDURE"),
                    Helper.GetStringEx("IDS_DONT_TURN_OFF_VCI")
                ),
                Helper.GetStringEx("IDS_WARNING"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning
            );

            // The file is fixed here because INSTALL_FIRMWARE runs later and reads only this
            // field.
            selectedFirmwareFile = PublicMembers.PassthruFirmwareAvailable.FileName;

            // Leaving READY makes IsBusy() true, so further clicks on any button or the unlock
            // link are ignored until the machine returns to READY.
            CurrentState = StateMachine.SET_UPDATE_MODE;
            ProcessState(DEFAULT_STATE_DELAY);
        }

        /// <summary>
        /// Same flow as btnUpdate_Click, but with the diagnosis firmware file and version.
        /// </summary>
        private void btnInstallDiagFirmware_Click(
            object sender,
            EventArgs e
        )
        {
            Log.Write(string.Format(
                "(I) {0}, btnInstallDiagFirmware_Click(...)",
                TAG
            ));

            // If a procedure is running do nothing
            if(IsBusy())
                return;

            // Confirm firmware update
            if(Helper.ShowMessageBox(
                this,
                string.Format(
                    Helper.GetStringEx("IDS_CONFIRM_INSTALL_DIAGNOSIS_FIRMWARE"),
                    PublicMembers.DiagnosisFirmwareAvailable.CurrentVersion.ToString(4)
                ),
                Helper.GetStringEx("IDS_WARNING"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning
            ) != DialogResult.Yes)
                return;

            // Warning message
            Helper.ShowMessageBox(
                this,
                string.Format(
                    "{0}\n\n{1}",
                    Helper.GetStringEx("IDS_CRITICAL_PROCEDURE"),
                    Helper.GetStringEx("IDS_DONT_TURN_OFF_VCI")
                ),
                Helper.GetStringEx("IDS_WARNING"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning
            );

            selectedFirmwareFile = PublicMembers.DiagnosisFirmwareAvailable.FileName;

            CurrentState = StateMachine.SET_UPDATE_MODE;
            ProcessState(DEFAULT_STATE_DELAY);
        }

        private void VciInfoReader_FirmwareVersionReceived(
            Version firmwareVersion
        )
        {
            Log.Write(string.Format(
                "(I) {0}, VciInfoReader_FirmwareVersionReceived({1})",
                TAG,
                firmwareVersion.ToString(4)
            ));

            // This event may arrive on the reader's thread; UpdateFirmwareVersion marshals the
            // change to the UI thread.
            UpdateFirmwareVersion(firmwareVersion);
        }

        private void VciInfoReader_LockStatusReceived(
            bool locked
        )
        {
            Log.Write(string.Format(
                "(I) {0}, VciInfoReader_LockStatusReceived({1})",
                TAG,
                locked
            ));

            // The bool is boxed and later unboxed to bool?, so true shows locked and false shows
            // unlocked.
            UpdateLockStatus(
                locked
            );
        }

        private void VciInfoReader_UnlockResultReceived(
            bool unlockResult
        )
        {
            Log.Write(string.Format(
                "(I) {0}, VciInfoReader_UnlockResultReceived({1})",
                TAG,
                unlockResult
            ));

            // A successful unlock means the VCI is no longer locked, so the result is inverted.
            // True shows unlocked and the toolbar can be enabled; false shows locked again.
            UpdateLockStatus(
                !unlockResult
            );
        }

        private void VciInfoReader_SetUpdateModeResultReceived(
            bool setUpdateModeResult
        )
        {
            Log.Write(string.Format(
                "(I) {0}, VciInfoReader_SetUpdateModeResultReceived({1})",
                TAG,
                setUpdateModeResult
            ));

            // Only a success switches the shown mode to Boot. A failure leaves the mode as it was,
            // and WAIT_FOR_UPDATE_MODE still proceeds when the sequence completes.
            if(setUpdateModeResult)
            {
                UpdateVCIStatus(
                    VciInfo.VciModes.Boot
                );
            }
        }

        private void VciInfoReader_SerialNumberReceived(
            string serialNumber
        )
        {
            Log.Write(string.Format(
                "(I) {0}, VciInfoReader_SerialNumberReceived({1})",
                TAG,
                serialNumber
            ));

            UpdateSerialNumber(
                serialNumber
            );
        }

        private void VciInfoReader_ErrorReceived(
            VCIInfoReader.VCIErrors vciError
        )
        {
            Log.Write(string.Format(
                "(E) {0}, VciInfoReader_ErrorReceived({1})",
                TAG,
                vciError
            ));

            // Any VCI error ends the current procedure. The state returns to READY before the
            // message is shown, and the same no-power text is used for every error value.
            CurrentState = StateMachine.READY;
            ProcessState(DEFAULT_STATE_DELAY);

            // Invoke shows the box on the UI thread and keeps the calling thread waiting until it
            // is closed.
            Invoke(
                new Action(
                    delegate
                    {
                        Helper.ShowMessageBox(
                            this,
                            Helper.GetStringEx("IDS_ERROR_VCI_NO_POWER"),
                            Helper.GetStringEx("IDS_ERROR"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                        );
                    }
                )
            );
        }

        private void VciInfoReader_CommandSequenceCompleted()
        {
            Log.Write(string.Format(
                "(I) {0}, VciInfoReader_CommandSequenceCompleted()",
                TAG
            ));

            // Runs the step that the waiting state names, WAIT_FOR_VCI_INFO or
            // WAIT_FOR_UPDATE_MODE. After an unlock command the state is still READY, so this only
            // repeats the ready status and the boot check.
            ProcessState(DEFAULT_STATE_DELAY);
        }

        private void PassthruInfoReader_PassthruInfoReceived(
            PassthruInfoReader.PassThruInfo passthruInfo
        )
        {
            Log.Write(string.Format(
                "(I) {0}, PassthruInfoReader_PassthruInfoReceived({1})",
                TAG,
                passthruInfo
            ));

            // The reader is closed as soon as its one result arrives, before the status is
            // checked.
            passthruInfoReader.CloseAndDestroy();

            // NoError confirms Pass-Thru mode and finishes at READY. Any other status raises
            // DisconnectRequest and leaves the state at PASSTHRU_INFO_REQUEST.
            if(passthruInfo.PassThruStatus == Classes.Passthru.PassThruStatus.NoError)
            {
                UpdateVCIStatus(
                    VciInfo.VciModes.Passthru
                );

                UpdatePassThruInfo(
                    passthruInfo
                );

                CurrentState = StateMachine.READY;
                ProcessState(DEFAULT_STATE_DELAY);
            }
            else
            {
                OnDisconnectRequest();
            }
        }

        private void UpdateCortex_OnProgress(
            int value,
            int maximum
        )
        {
            // Passes progress straight to the host's UpdateProgress subscribers.
            UpdateProgress(
                value,
                maximum
            );
        }

        private void UpdateCortex_OnNotify(
            UpdateCortex.Notifies notify
        )
        {
            // Maps each UpdateCortex phase to a status text. Only the three ending phases show a
            // dialog and reset progress to 0 of 100; UpdateStarted and ResetStart only change the
            // status.
            switch(notify)
            {
            case UpdateCortex.Notifies.UpdateStarted:

                StatusChanged(
                    Helper.GetStringEx("IDS_UPDATING")
                );
                break;

            case UpdateCortex.Notifies.ResetStart:

                StatusChanged(
                    Helper.GetStringEx("IDS_RESET")
                );
                break;

            // The state stays INSTALL_FIRMWARE after success, so IsBusy() remains true and the
            // host's UpdateCompleted handler decides what follows.
            case UpdateCortex.Notifies.ResetEnd:

                StatusChanged(
                    Helper.GetStringEx("IDS_UPDATE_SUCCESSFULLY")
                );

                Helper.ShowMessageBox(
                    this,
                    Helper.GetStringEx("IDS_UPDATE_SUCCESSFULLY"),
                    Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );

                OnUpdateProgress(
                    0,
                    100
                );

                OnUpdateCompleted();
                break;

            // A failure returns to READY, which re-enables the toolbar and, for a VCI left in boot
            // mode, makes ManageBootState repeat the firmware warning.
            case UpdateCortex.Notifies.UpdateFailed:

                StatusChanged(
                    Helper.GetStringEx("IDS_UPDATE_FAILED")
                );

                Helper.ShowMessageBox(
                    this,
                    Helper.GetStringEx("IDS_UPDATE_FAILED"),
                    Helper.GetStringEx("IDS_ERROR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );

                OnUpdateProgress(
                    0,
                    100
                );

                CurrentState = StateMachine.READY;
                ProcessState(DEFAULT_STATE_DELAY);
                break;

            // Handled like a failure, but with the file-not-found text.
            case UpdateCortex.Notifies.FileNotFound:

                StatusChanged(
                    Helper.GetStringEx("IDS_FILE_NOT_FOUND")
                );

                Helper.ShowMessageBox(
                    this,
                    Helper.GetStringEx("IDS_FILE_NOT_FOUND"),
                    Helper.GetStringEx("IDS_ERROR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );

                OnUpdateProgress(
                    0,
                    100
                );

                CurrentState = StateMachine.READY;
                ProcessState(DEFAULT_STATE_DELAY);
                break;
            }
        }

        #endregion
        #region private methods

        private void LoadSettings()
        {
            Log.Write(string.Format(
                "(I) {0}, LoadSettings()",
                TAG
            ));

            // Applies the configured form background, then the shared link and button colors to
            // the unlock link and each toolbar button.
            BackColor = Properties.Settings.Default.FormBackColor;

            Helper.SetLinkLabelColor(llblUnlock);
            
            Helper.SetButtonColor(
                btnRefresh
            );

            Helper.SetButtonColor(
                btnUpdatePTFirmware
            );

            Helper.SetButtonColor(
                btnInstallDiagFirmware
            );
        }

        private void LoadText()
        {
            Log.Write(string.Format(
                "(I) {0}, LoadText()",
                TAG
            ));

            // Replaces the designer placeholder texts with localized strings; ReloadText calls
            // this again, and the form title comes from Helper.GetVersion.
            Text = Helper.GetVersion(
                true,
                true
            );

            lblStatusTitle.Text =
                Helper.GetStringEx("IDS_VCI_STATE");

            lblSerialNumberTitle.Text =
                Helper.GetStringEx("IDS_SERIAL_NUMBER");

            lblHardwareRevisionTitle.Text =
                Helper.GetStringEx("IDS_HARDWARE_REVISION");

            lblCurrentFirmwareTitle.Text =
                Helper.GetStringEx("IDS_CURRENT_FIRMWARE_VERSION");

            lblDualCanAvailableTitle.Text =
                Helper.GetStringEx("IDS_DUAL_CAN_AVAILABLE");

            lblSingleWireCanAvailableTitle.Text =
                Helper.GetStringEx("IDS_SINGLE_WIRE_CAN_AVAILABLE");

            lblPassthruDLLVersionTitle.Text =
                Helper.GetStringEx("IDS_PT_DLL_VERSION");

            lblPassthruInfoAPIVersionTitle.Text =
                Helper.GetStringEx("IDS_PASSTHRU_API_VERSION");

            llblUnlock.Text =
                Helper.GetStringEx("IDS_UNLOCK");

            btnRefresh.Text =
                Helper.GetStringEx("IDS_REFRESH");

            btnUpdatePTFirmware.Text =
                Helper.GetStringEx("IDS_INSTALL_PASSTHRU_FIRMWARE");

            btnInstallDiagFirmware.Text =
                Helper.GetStringEx("IDS_INSTALL_DIAGNOSIS_FIRMWARE");

            lblAvailableFirmware.Text =
                Helper.GetStringEx("IDS_UPDATE_AVAIABLE");
            
        }

        private void SetMainPanelPosition()
        {
            // When hidden, Left becomes minus the panel width, e.g. -800 for the designer width of
            // 800, which moves the panel fully out of the client area; when visible it returns to
            // 0.
            tbllypnlMain.Left = Visible ? 0 : -tbllypnlMain.Width;
        }

        private void UpdateSerialNumber(
            object extra
        )
        {
            Log.Write(string.Format(
                "(I) {0}, UpdateSerialNumber(...)",
                TAG
            ));

            // Invoke runs the callback on the UI thread and waits for it; on the UI thread the
            // callback runs directly. The other Update... methods follow the same pattern.
            if(InvokeRequired)
            {
                PublicMembers.DelegateSafeUpdate del =
                    UpdateSerialNumberCallback;

                Invoke(
                    del,
                    extra
                );
            }
            else
            {
                UpdateSerialNumberCallback(extra);
            }
        }

        private void UpdateSerialNumberCallback(
            object extra
        )
        {
            Log.Write(string.Format(
                "(I) {0}, UpdateSerialNumberCallback()",
                TAG
            ));

            // The serial number is stored in the shared VCI info first, so the label and
            // GetUnlockCodeOnLine both use the stored value. The hardware revision is redrawn from
            // the shared info, not from extra.
            PublicMembers.CurrentVCIInfo.SerialNumber =
                (string) extra;

            lblSerialNumber.Text =
                PublicMembers.CurrentVCIInfo.SerialNumber;

            lblHardwareRevision.Text =
                PublicMembers.CurrentVCIInfo.HardwareRevision.ToString();

            // Both CAN icons show the same result: true shows done_gray_24, false shows
            // clear_gray_24, and any other value shows remove_gray_24.
            pbxDualCanAvailable.Image =
                pbxSingleWireCanAvailable.Image =
                    PublicMembers.CurrentVCIInfo.DualCanAndSingleWireCanAvailable() == true
                        ? Properties.Resources.done_gray_24
                        : (PublicMembers.CurrentVCIInfo.DualCanAndSingleWireCanAvailable() == false 
                            ? Properties.Resources.clear_gray_24 : Properties.Resources.remove_gray_24);
        }

        private void UpdateFirmwareVersion(
            object extra
        )
        {
            Log.Write(string.Format(
                "(I) {0}, UpdateFirmwareVersion(...)",
                TAG
            ));

            if(InvokeRequired)
            {
                PublicMembers.DelegateSafeUpdate del =
                    UpdateFirmwareVersionCallback;

                Invoke(
                    del,
                    extra
                );
            }
            else
            {
                UpdateFirmwareVersionCallback(extra);
            }
        }

        private void UpdateFirmwareVersionCallback(
            object extra
        )
        {
            Log.Write(string.Format(
                "(I) {0}, UpdateFirmwareVersionCallback()",
                TAG
            ));

            // The stored version is cleared first, so a null extra leaves null, shown as "--". A
            // non-null extra must be a Version, or the cast throws.
            PublicMembers.CurrentVCIInfo.FirmwareVersion = null;
            
            if (extra != null)
            {
                PublicMembers.CurrentVCIInfo.FirmwareVersion = (Version)extra;
            }

            // ToString(4) prints all four parts, e.g. 2.1.0.7.
            lblCurrentFirmware.Text =
                PublicMembers.CurrentVCIInfo.FirmwareVersion != null ? PublicMembers.CurrentVCIInfo.FirmwareVersion.ToString(4) : "--";
        }

        private void UpdateLockStatus(
            object extra
        )
        {
            Log.Write(string.Format(
                "(I) {0}, UpdateLockStatus(...)",
                TAG
            ));

            if(InvokeRequired)
            {
                PublicMembers.DelegateSafeUpdate del =
                    UpdateLockStatusCallback;

                Invoke(
                    del,
                    extra
                );
            }
            else
            {
                UpdateLockStatusCallback(extra);
            }
        }

        private void UpdateLockStatusCallback(
            object extra
        )
        {
            string lockStatusDescription = "--";
            Image lockStatusImage = Properties.Resources.remove_gray_24;
            Color color = Color.Black;
            bool unlockOptionsAvailable = false;

            // Unboxing to bool? turns a null extra into null and a boxed bool into its value. True
            // gives red text, the lock image and the link; false gives green text and the unlock
            // image; null keeps the "--" defaults set above.
            PublicMembers.CurrentVCIInfo.Locked = (bool?) extra;

            Log.Write(string.Format(
                "(I) {0}, UpdateLockStatusCallback()",
                TAG
            ));

            if(PublicMembers.CurrentVCIInfo.Locked != null)
            {
                if(PublicMembers.CurrentVCIInfo.Locked ==
                    true)
                {
                    lockStatusDescription =
                        Helper.GetStringEx("IDS_VCI_LOCKED");

                    color = Color.Red;
                    lockStatusImage = Properties.Resources.lock_gray_24;

                    unlockOptionsAvailable = true;
                }
                else
                {
                    lockStatusDescription =
                        Helper.GetStringEx("IDS_VCI_UNLOCKED");

                    color = Color.ForestGreen;
                    lockStatusImage = Properties.Resources.unlock_gray_24;
                }
            }

            pbxLockStatus.Image = lockStatusImage;
            lblLockStatusDescription.Text = lockStatusDescription;
            lblLockStatusDescription.ForeColor = color;

            // Enabled and Visible change together, so the link can be clicked only while the VCI
            // is locked.
            llblUnlock.Enabled =
                llblUnlock.Visible =
                    unlockOptionsAvailable;
        }

        private void UpdatePassThruInfo(
            object extra
        )
        {
            Log.Write(string.Format(
                "(I) {0}, UpdatePassThruInfo(...)",
                TAG
            ));

            if(InvokeRequired)
            {
                PublicMembers.DelegateSafeUpdate del =
                    UpdatePassThruInfoCallback;

                Invoke(
                    del,
                    extra
                );
            }
            else
            {
                UpdatePassThruInfoCallback(extra);
            }
        }

        private void UpdatePassThruInfoCallback(
            object extra
        )
        {
            Version availablePassthruVersion = null;

            Log.Write(string.Format(
                "(I) {0}, UpdatePassThruInfoCallback()",
                TAG
            ));

            // extra must be a PassThruInfo; ClearPassthruInfo passes one filled with "--" to reset
            // these labels.
            PassthruInfoReader.PassThruInfo passthruInfo =
                (PassthruInfoReader.PassThruInfo) extra;

            // Shares lblCurrentFirmware with UpdateFirmwareVersionCallback, so whichever runs last
            // decides the firmware shown.
            lblCurrentFirmware.Text = Helper.StandardizeVersion(passthruInfo.FirmwareVersion, "--");

            lblPassthruInfoAPIVersion.Text =
                passthruInfo.ApiVersion;

            lblPassthruDLLVersion.Text =
                Helper.StandardizeVersion(passthruInfo.DllVersion, "--");
            
            pnlAvailableFirmware.Visible =
                Helper.TryGetVersion(
                    passthruInfo.FirmwareVersion,
                    out availablePassthruVersion
                ) &&
                PublicMembers.PassthruFirmwareAvailable.CurrentVersion > availablePassthruVersion;
        }

        private void UpdateVCIStatus(
            object extra
        )
        {
            Log.Write(string.Format(
                "(I) {0}, UpdateVCIStatus(...)",
                TAG
            ));

            if(InvokeRequired)
            {
                PublicMembers.DelegateSafeUpdate del =
                    UpdateVCIStatusCallback;

                Invoke(
                    del,
                    extra
                );
            }
            else
            {
                UpdateVCIStatusCallback(extra);
            }
        }

        private void UpdateVCIStatusCallback(
            object extra
        )
        {
            Log.Write(string.Format(
                "(I) {0}, UpdateVCIStatusCallback()",
                TAG
            ));

            // extra must be a boxed VciInfo.VciModes, so a null or a value of another type throws
            // here.
            PublicMembers.CurrentVCIInfo.VciMode = (VciInfo.VciModes) extra;

            lblStatus.Text =
                GetStatusDescription(PublicMembers.CurrentVCIInfo.VciMode);

            // Boot is shown red, Diagnosis green and Passthru blue; PassthruSupposed and any other
            // mode are shown black.
            switch(PublicMembers.CurrentVCIInfo.VciMode)
            {
            case VciInfo.VciModes.Boot:
                lblStatus.ForeColor = System.Drawing.Color.Red;
                break;

            case VciInfo.VciModes.Diagnosis:
                lblStatus.ForeColor = System.Drawing.Color.ForestGreen;
                break;

            case VciInfo.VciModes.Passthru:
                lblStatus.ForeColor = System.Drawing.Color.DodgerBlue;
                break;

            default:
                lblStatus.ForeColor = System.Drawing.Color.Black;
                break;
            }
        }

        private void Unlock()
        {
            string unlockCode = string.Empty;

            Log.Write(string.Format(
                "(I) {0}, Unlock()",
                TAG
            ));

            // The online lookup runs first, and the manual input box appears only when it yields
            // no code. An empty result from both ends the method without contacting the VCI.
            unlockCode = GetUnlockCodeOnLine();

            if(string.IsNullOrEmpty(unlockCode))
            {
                unlockCode = GetUnlockCode();
            }

            if(string.IsNullOrEmpty(unlockCode))
                return;

            // Opens the serial port before sending; the outcome arrives through
            // UnlockResultReceived. CurrentState is not changed, so IsBusy() stays false during
            // the unlock.
            CreateVCIInfoReader();
            vciInfoReader.Unlock(unlockCode);
        }

        private void SetUpdateMode()
        {
            string unlockCode = string.Empty;

            Log.Write(string.Format(
                "(I) {0}, SetUpdateMode()",
                TAG
            ));

            // Opens the port, then sends the boot-mode command, the same sequence SET_UPDATE_MODE
            // runs inline.
            CreateVCIInfoReader();
            vciInfoReader.SetUpdateMode();
        }

        private void CreateVCIInfoReader()
        {
            Log.Write(string.Format(
                "(I) {0}, CreateVCIInfoReader()",
                TAG
            ));

            // Reader doesn't exist yet, so create it
            if(vciInfoReader == null)
            {
                // The reader and its seven handlers are created only once, so repeated calls never
                // subscribe twice.
                vciInfoReader = new VCIInfoReader();

                vciInfoReader.SerialNumberReceived += new
                    VCIInfoReader.EventHandler_SerialNumberReceived(
                        VciInfoReader_SerialNumberReceived
                    );

                vciInfoReader.LockStatusReceived += new
                    VCIInfoReader.EventHandler_LockStatusReceived(
                        VciInfoReader_LockStatusReceived
                    );

                vciInfoReader.FirmwareVersionReceived += new
                    VCIInfoReader.EventHandler_FirmwareVersionReceived(
                        VciInfoReader_FirmwareVersionReceived
                    );

                vciInfoReader.UnlockResultReceived += new
                    VCIInfoReader.EventHandler_UnlockResultReceived(
                        VciInfoReader_UnlockResultReceived
                    );

                vciInfoReader.SetUpdateModeResultReceived += new
                    VCIInfoReader.EventHandler_SetUpdateModeResultReceived(
                        VciInfoReader_SetUpdateModeResultReceived
                    );

                vciInfoReader.ErrorReceived += new
                    VCIInfoReader.EventHandler_ErrorReceived(
                        VciInfoReader_ErrorReceived
                    );

                vciInfoReader.CommandSequenceCompleted += new
                    VCIInfoReader.EventHandler_CommandSequenceCompleted(
                        VciInfoReader_CommandSequenceCompleted
                    );
            }

            // Reopened on every call because other steps close the port: the port comes from the
            // shared VCI info at 460800 baud, no parity, one stop bit, 8 data bits and no
            // handshake.
            vciInfoReader.Open(
                PublicMembers.CurrentVCIInfo.ComPort,
                460800,
                Parity.None,
                StopBits.One,
                8,
                Handshake.None,
                true
            );
        }

        private void CreateUpdateCortex()
        {
            Log.Write(string.Format(
                "(I) {0}, CreateUpdateCortex()",
                TAG
            ));

            // UpdateCortex and its two handlers are created only on the first install and reused
            // after that.
            if(updateCortex == null)
            {
                updateCortex = new UpdateCortex();

                updateCortex.OnNotify += new
                    UpdateCortex.NotifyEventHandler(
                        UpdateCortex_OnNotify
                    );

                updateCortex.OnProgress += new
                    UpdateCortex.ProgressEventHandler(
                        UpdateCortex_OnProgress
                    );
            }
        }

        private string GetUnlockCode()
        {
            string unlockCode = string.Empty;

            Log.Write(string.Format(
                "(I) {0}, GetUnlockCode()",
                TAG
            ));

            using(FrmInputBox frmInputBox = new FrmInputBox())
            {
                frmInputBox.Title =
                    Helper.GetStringEx("IDS_UNLOCK");

                // The prompt shows the serial number currently on the label.
                frmInputBox.Message = string.Format(
                    Helper.GetStringEx("IDS_INPUT_UNLOCK_CODE"),
                    lblSerialNumber.Text
                );

                // Codes are limited to 6 characters. Cancel returns the empty string, which Unlock
                // treats as no code.
                frmInputBox.MaxLength = 6;

                if(frmInputBox.ShowDialog() == DialogResult.OK)
                {
                    unlockCode = frmInputBox.Input;
                }
            }

            return unlockCode;
        }

        private string GetUnlockCodeOnLine()
        {
            string unlockCode = string.Empty;
            string errorMessage = string.Empty;

            VCIUnlocker.Results result = VCIUnlocker.Results.Unknown;

            OnStatusChanged(
                Helper.GetStringEx("IDS_UNLOCK_CODE_REQUEST")
            );

            // Runs synchronously on the UI thread between the two status texts. unlockCode is
            // returned whatever the result, so Unlock falls back to manual entry only when it is
            // empty.
            result = VCIUnlocker.GetUnlockCode(
                PublicMembers.CurrentVCIInfo.SerialNumber,
                out unlockCode
            );

            OnStatusChanged(
                Helper.GetStringEx("IDS_READY")
            );

            switch(result)
            {
            // Success shows no message. Unknown and any value not listed also fall through to
            // the default with no message.
            case VCIUnlocker.Results.Success:
                break;

            case VCIUnlocker.Results.ToolNotFound:
            case VCIUnlocker.Results.ToolNotAssigned:
            case VCIUnlocker.Results.EmptyResponse:
            case VCIUnlocker.Results.UnexpectedError:
            case VCIUnlocker.Results.TokenError:
            case VCIUnlocker.Results.UnhandledError:
            case VCIUnlocker.Results.Failed:
                // The message shows the result as its integer value through the format string.
                errorMessage =
                    string.Format(
                        Helper.GetStringEx("IDS_UNLOCK_CODE_REQUEST_FAILED"),
                        (int) result
                    );
                break;

            default:
                break;
            }

            if(!string.IsNullOrEmpty(errorMessage))
            {
                Helper.ShowMessageBox(
                    this,
                    errorMessage,
                    Helper.GetStringEx("IDS_ERROR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }

            return (unlockCode);
        }

        private void ClearVCIInfo()
        {
            // Resets each VCI field through the same Update... paths. This also stores "--" as the
            // shared serial number and redraws the CAN icons, which the next two lines then force
            // to the neutral image.
            UpdateSerialNumber("--");
            UpdateFirmwareVersion(null);
            UpdateLockStatus(null);
            pbxSingleWireCanAvailable.Image = Properties.Resources.remove_gray_24;
            pbxDualCanAvailable.Image = Properties.Resources.remove_gray_24;
            pnlAvailableFirmware.Hide();

            // Stays disabled until ProcessState finds the form idle and not locked.
            pnlToolBar.Enabled = false;

            if(vciInfoReader != null)
            {
                // Only closes the port; the reader object stays for reuse.
                vciInfoReader.Close();
            }
        }

        private void ClearPassthruInfo()
        {
            // "--" values clear all three labels and hide the available-firmware panel.
            UpdatePassThruInfo(
                new PassthruInfoReader.PassThruInfo(
                    Classes.Passthru.PassThruStatus.NoError,
                    "--",
                    "--",
                    "--"
                )
            );

            if(passthruInfoReader != null)
            {
                // The Pass-Thru reader is closed but the field is kept, so
                // CreatePassthruInfoReader reuses it.
                passthruInfoReader.CloseAndDestroy();
            }
        }

        private void CreatePassthruInfoReader()
        {
            Log.Write(string.Format(
                "(I) {0}, CreatePassthruInfoReader()",
                TAG
            ));

            // Reader doesn't exist yet, so create it
            if(passthruInfoReader == null)
            {
                // The reader and its handler are created only once, so repeated queries never
                // subscribe twice.
                passthruInfoReader = new PassthruInfoReader();

                passthruInfoReader.PassthruInfoReceived += new
                    PassthruInfoReader.EventHandler_PassthruInfoReceived(
                        PassthruInfoReader_PassthruInfoReceived
                    );
            }
        }

        private string GetStatusDescription(
            VciInfo.VciModes vciMode
        )
        {
            string statusDescription = "--";

            Log.Write(string.Format(
                "(I) {0}, GetStatusDescription({1})",
                TAG,
                vciMode
            ));

            // PassthruSupposed shows "--" like an unknown mode, because only a NoError library
            // query sets Passthru.
            switch(vciMode)
            {
            case VciInfo.VciModes.Boot:

                statusDescription =
                    Helper.GetStringEx("IDS_VCI_BOOT");

                break;

            case VciInfo.VciModes.Diagnosis:

                statusDescription =
                    Helper.GetStringEx("IDS_VCI_DIAGNOSIS");

                break;

            case VciInfo.VciModes.PassthruSupposed:

                statusDescription = "--";
                break;

            case VciInfo.VciModes.Passthru:

                statusDescription =
                    Helper.GetStringEx("IDS_VCI_PASSTHRU");

                break;

            default:

                statusDescription = "--";
                break;
            }

            return statusDescription;
        }

        private void ProcessState(
            uint delay
        )
        {
            // Each call uses a new timer. The toolbar is updated at once through Invoke, which
            // works from the UI thread and from reader threads alike.
            System.Timers.Timer tmr =
                new System.Timers.Timer(delay);

            Invoke(
                new Action(
                    delegate
                    {
                        // The toolbar is usable only when idle and when Locked is not true; null,
                        // an unknown lock state, counts as unlocked.
                        pnlToolBar.Enabled =  !IsBusy() && 
                            PublicMembers.CurrentVCIInfo.Locked != true;
                    }
                )
            );

            tmr.Elapsed += delegate(
                object sender,
                ElapsedEventArgs e
            )
            {
                // Disabling first makes the timer fire once; Invoke then moves the step back onto
                // the UI thread.
                tmr.Enabled = false;
                Invoke(
                    new Action(
                        delegate
                        {
                            ProcessState();
                        }
                    )
                );                
            };

            tmr.Enabled = true;
        }

        private void ProcessState()
        {
            OnTurnOnVCIDiscoveryy(
                !IsBusy()
            );

            // Runs the step named by CurrentState; each case either schedules the next step with a
            // delay or sends a command and waits for a reader event.
            switch(CurrentState)
            {
            case StateMachine.READY:

                OnStatusChanged(
                    Helper.GetStringEx("IDS_READY")
                );

                // Show boot warning
                ManageBootState();

                break;

            case StateMachine.GET_INFO:

                // A mode outside these three cases leaves CurrentState at GET_INFO with no step
                // scheduled.
                switch(PublicMembers.CurrentVCIInfo.VciMode)
                {
                case VciInfo.VciModes.Boot:

                    CurrentState = StateMachine.READY;
                    ProcessState(DEFAULT_STATE_DELAY);

                    break;

                case VciInfo.VciModes.Diagnosis:
                case VciInfo.VciModes.PassthruSupposed:

                    CurrentState = StateMachine.VCI_INFO_REQUEST;
                    ProcessState(DEFAULT_STATE_DELAY);

                    break;
                }

                break;

            case StateMachine.VCI_INFO_REQUEST:

                CurrentState = StateMachine.WAIT_FOR_VCI_INFO;

                OnStatusChanged(
                    Helper.GetStringEx("IDS_VCI_INFO_REQUEST")
                );

                // The state already reads WAIT_FOR_VCI_INFO, so the reader's completion event
                // advances from there.
                CreateVCIInfoReader();

                vciInfoReader.GetAllVCIInfo(true);
                break;

            case StateMachine.WAIT_FOR_VCI_INFO:

                if(PublicMembers.CurrentVCIInfo.VciMode ==
                    VciInfo.VciModes.PassthruSupposed)
                {
                    CurrentState = StateMachine.PASSTHRU_INFO_REQUEST;
                }
                else
                {
                    CurrentState = StateMachine.READY;
                }

                ProcessState(DEFAULT_STATE_DELAY);
                break;

            case StateMachine.PASSTHRU_INFO_REQUEST:

                OnStatusChanged(
                    Helper.GetStringEx("IDS_PASSTHRU_INFO_REQUEST")
                );

                // The serial port is closed before the Pass-Thru library is used.
                if(vciInfoReader != null)
                {
                    vciInfoReader.Close();
                }

                CreatePassthruInfoReader();

                passthruInfoReader.GetPassthruInfoAsync(
                    PublicMembers.CurrentPassthruDevice.FunctionLibrary
                );
                break;

            case StateMachine.SET_UPDATE_MODE:

                // ProcessState(delay) has already disabled the toolbar because the state is busy;
                // this repeats it at the step itself.
                pnlToolBar.Enabled = false;

                if(PublicMembers.CurrentVCIInfo.VciMode ==
                    VciInfo.VciModes.Boot)
                {
                    // A VCI already in Boot needs no mode change, so no command is sent.
                    CurrentState = StateMachine.INSTALL_FIRMWARE;
                    ProcessState(DEFAULT_STATE_DELAY);
                }
                else
                {
                    CurrentState = StateMachine.WAIT_FOR_UPDATE_MODE;

                    OnStatusChanged(
                        Helper.GetStringEx("IDS_SET_BOOT_MODE_REQUEST")
                    );

                    // The state already reads WAIT_FOR_UPDATE_MODE, so the completion event
                    // continues the install.
                    CreateVCIInfoReader();
                    vciInfoReader.SetUpdateMode();
                }

                break;

            case StateMachine.WAIT_FOR_UPDATE_MODE:

                pnlToolBar.Enabled = false;

                // No check of the mode result here; VciInfoReader_SetUpdateModeResultReceived only
                // updates the shown mode.
                CurrentState = StateMachine.INSTALL_FIRMWARE;
                ProcessState(DEFAULT_STATE_DELAY);
                break;

            case StateMachine.INSTALL_FIRMWARE:

                pnlToolBar.Enabled = false;
                
                // The serial port is closed before UpdateCortex runs the install.
                if(vciInfoReader != null)
                {
                    vciInfoReader.Close();
                }

                CreateUpdateCortex();

                // Results arrive only through OnNotify and OnProgress; this step schedules
                // nothing.
                updateCortex.Update(selectedFirmwareFile);                
                break;
            }
        }        

        /// <summary>
        /// Conditional("DEBUG") removes calls to this method unless DEBUG is defined where it is
        /// called. fileName is reset first, so a cancelled dialog leaves it empty.
        /// </summary>
        [Conditional("DEBUG")]
        private void SelectFirmware(
            ref string fileName
        )
        {
            fileName = string.Empty;

            openFileDialog1.InitialDirectory =
                string.IsNullOrEmpty(fileName) ?
                PublicMembers.Path.ApplicationPath :
                System.IO.Path.GetDirectoryName(fileName);

            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Called on every entry into READY, so a VCI still in boot mode is warned again each time,
        /// for example after a failed install.
        /// </summary>
        private void ManageBootState()
        {
            // Show boot warning
            if(PublicMembers.CurrentVCIInfo.VciMode ==
                VciInfo.VciModes.Boot)
            {
                string warning = string.Format(
                    Helper.GetStringEx("IDS_INSTALL_FIRMWARE_REQUIRED"),
                    Helper.GetStringEx("IDS_INSTALL_DIAGNOSIS_FIRMWARE"),
                    Helper.GetStringEx("IDS_INSTALL_PASSTHRU_FIRMWARE")
                );

                string message = string.Format(
                    "{0}\n\n{1}",
                    Helper.GetStringEx("IDS_VCI_BOOT"),
                    warning
                );

                Helper.ShowMessageBox(
                    this,
                    message,
                    Helper.GetStringEx("IDS_WARNING"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
            }
        }

        /// <summary>
        /// Lays out twelve rows in tbllypnlMain: two 60-pixel rows, nine 30-pixel rows with row 8
        /// left empty, and a last row that fills the rest. The toolbar starts disabled and the
        /// unlock link hidden. Texts are placeholders that LoadText replaces. For example,
        /// 60+60+9×30 = 390 leaves 210 pixels of the 600, and the 100-pixel toolbar docked at the
        /// bottom sits at y = 600-100-3 = 497.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new OpenFileDialog();
            this.lblDescription = new Label();
            this.lblCurrentFirmware = new Label();
            this.pnlAvailableFirmware = new Panel();
            this.lblAvailableFirmware = new Label();
            this.pbxAvailableFirmware = new PictureBox();
            this.lblHardwareRevision = new Label();
            this.lblHardwareRevisionTitle = new Label();
            this.pbxSingleWireCanAvailable = new PictureBox();
            this.pbxDualCanAvailable = new PictureBox();
            this.lblPassthruInfoAPIVersionTitle = new Label();
            this.lblPassthruInfoAPIVersion = new Label();
            this.lblPassthruDLLVersionTitle = new Label();
            this.lblPassthruDLLVersion = new Label();
            this.lblCurrentFirmwareTitle = new Label();
            this.pnlLockStatus = new Panel();
            this.lblLockStatusDescription = new Label();
            this.pbxLockStatus = new PictureBox();
            this.llblUnlock = new LinkLabel();
            this.lblSingleWireCanAvailableTitle = new Label();
            this.lblDualCanAvailableTitle = new Label();
            this.lblSerialNumber = new Label();
            this.lblSerialNumberTitle = new Label();
            this.lblStatus = new Label();
            this.lblStatusTitle = new Label();
            this.tbllypnlMain = new TableLayoutPanel();
            this.tbllypnlAPIPassThruVersion = new TableLayoutPanel();
            this.pnlToolBar = new Panel();
            this.btnInstallDiagFirmware = new Button();
            this.btnRefresh = new Button();
            this.btnUpdatePTFirmware = new Button();
            this.tbllypnlDllPassThruVersion = new TableLayoutPanel();
            this.tbllypnlFirmware = new TableLayoutPanel();
            this.tbllypnlSingleCanAvailable = new TableLayoutPanel();
            this.tbllypnlDualCanAvailable = new TableLayoutPanel();
            this.tbllypnlHardwareRevision = new TableLayoutPanel();
            this.tbllypnlSerialNumber = new TableLayoutPanel();
            this.tbllypnlStatus = new TableLayoutPanel();
            this.pnlAvailableFirmware.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAvailableFirmware)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSingleWireCanAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDualCanAvailable)).BeginInit();
            this.pnlLockStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLockStatus)).BeginInit();
            this.tbllypnlMain.SuspendLayout();
            this.tbllypnlAPIPassThruVersion.SuspendLayout();
            this.pnlToolBar.SuspendLayout();
            this.tbllypnlDllPassThruVersion.SuspendLayout();
            this.tbllypnlFirmware.SuspendLayout();
            this.tbllypnlSingleCanAvailable.SuspendLayout();
            this.tbllypnlDualCanAvailable.SuspendLayout();
            this.tbllypnlHardwareRevision.SuspendLayout();
            this.tbllypnlSerialNumber.SuspendLayout();
            this.tbllypnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "bin";
            this.openFileDialog1.Filter = "BIN files|*.bin|All files|*.*";
            this.openFileDialog1.Title = "Select Firmware";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.ForeColor = Color.FromArgb(100, 100, 100);
            this.lblDescription.Location = new Point(10, 10);
            this.lblDescription.Margin = new Padding(10);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(225, 40);
            this.lblDescription.TabIndex = 63;
            this.lblDescription.Text = "Navigator TXT ...";
            // 
            // lblCurrentFirmware
            // 
            this.lblCurrentFirmware.AutoSize = true;
            this.lblCurrentFirmware.BackColor = Color.Transparent;
            this.lblCurrentFirmware.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentFirmware.ForeColor = Color.Black;
            this.lblCurrentFirmware.Location = new Point(303, 11);
            this.lblCurrentFirmware.Margin = new Padding(3, 11, 3, 0);
            this.lblCurrentFirmware.Name = "lblCurrentFirmware";
            this.lblCurrentFirmware.Size = new Size(18, 17);
            this.lblCurrentFirmware.TabIndex = 91;
            this.lblCurrentFirmware.Text = "--";
            // 
            // pnlAvailableFirmware
            // 
            this.pnlAvailableFirmware.AutoSize = true;
            this.pnlAvailableFirmware.BackColor = Color.Transparent;
            this.pnlAvailableFirmware.Controls.Add(this.lblAvailableFirmware);
            this.pnlAvailableFirmware.Controls.Add(this.pbxAvailableFirmware);
            this.pnlAvailableFirmware.Location = new Point(327, 5);
            this.pnlAvailableFirmware.Margin = new Padding(3, 5, 3, 3);
            this.pnlAvailableFirmware.Name = "pnlAvailableFirmware";
            this.pnlAvailableFirmware.Size = new Size(46, 22);
            this.pnlAvailableFirmware.TabIndex = 109;
            // 
            // lblAvailableFirmware
            // 
            this.lblAvailableFirmware.AutoSize = true;
            this.lblAvailableFirmware.BackColor = Color.Transparent;
            this.lblAvailableFirmware.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailableFirmware.ForeColor = Color.FromArgb(255, 204, 4);
            this.lblAvailableFirmware.Location = new Point(25, 4);
            this.lblAvailableFirmware.Name = "lblAvailableFirmware";
            this.lblAvailableFirmware.Size = new Size(18, 17);
            this.lblAvailableFirmware.TabIndex = 96;
            this.lblAvailableFirmware.Text = "--";
            // 
            // pbxAvailableFirmware
            // 
            this.pbxAvailableFirmware.BackColor = Color.Transparent;
            this.pbxAvailableFirmware.Image = Properties.Resources.warning_yellow_24;
            this.pbxAvailableFirmware.Location = new Point(0, 0);
            this.pbxAvailableFirmware.Margin = new Padding(0);
            this.pbxAvailableFirmware.Name = "pbxAvailableFirmware";
            this.pbxAvailableFirmware.Size = new Size(24, 24);
            this.pbxAvailableFirmware.TabIndex = 87;
            this.pbxAvailableFirmware.TabStop = false;
            // 
            // lblHardwareRevision
            // 
            this.lblHardwareRevision.AutoSize = true;
            this.lblHardwareRevision.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHardwareRevision.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblHardwareRevision.Location = new Point(303, 11);
            this.lblHardwareRevision.Margin = new Padding(3, 11, 3, 0);
            this.lblHardwareRevision.Name = "lblHardwareRevision";
            this.lblHardwareRevision.Size = new Size(18, 17);
            this.lblHardwareRevision.TabIndex = 108;
            this.lblHardwareRevision.Text = "--";
            // 
            // lblHardwareRevisionTitle
            // 
            this.lblHardwareRevisionTitle.AutoSize = true;
            this.lblHardwareRevisionTitle.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHardwareRevisionTitle.ForeColor = Color.Black;
            this.lblHardwareRevisionTitle.Location = new Point(30, 8);
            this.lblHardwareRevisionTitle.Margin = new Padding(30, 8, 10, 0);
            this.lblHardwareRevisionTitle.Name = "lblHardwareRevisionTitle";
            this.lblHardwareRevisionTitle.Size = new Size(149, 21);
            this.lblHardwareRevisionTitle.TabIndex = 107;
            this.lblHardwareRevisionTitle.Text = "Revisione Hardware";
            // 
            // pbxSingleWireCanAvailable
            // 
            this.pbxSingleWireCanAvailable.Image = Properties.Resources.remove_gray_24;
            this.pbxSingleWireCanAvailable.Location = new Point(303, 5);
            this.pbxSingleWireCanAvailable.Margin = new Padding(3, 5, 3, 3);
            this.pbxSingleWireCanAvailable.Name = "pbxSingleWireCanAvailable";
            this.pbxSingleWireCanAvailable.Size = new Size(24, 22);
            this.pbxSingleWireCanAvailable.TabIndex = 105;
            this.pbxSingleWireCanAvailable.TabStop = false;
            // 
            // pbxDualCanAvailable
            // 
            this.pbxDualCanAvailable.Image = Properties.Resources.remove_gray_24;
            this.pbxDualCanAvailable.Location = new Point(303, 5);
            this.pbxDualCanAvailable.Margin = new Padding(3, 5, 3, 3);
            this.pbxDualCanAvailable.Name = "pbxDualCanAvailable";
            this.pbxDualCanAvailable.Size = new Size(24, 22);
            this.pbxDualCanAvailable.TabIndex = 97;
            this.pbxDualCanAvailable.TabStop = false;
            // 
            // lblPassthruInfoAPIVersionTitle
            // 
            this.lblPassthruInfoAPIVersionTitle.AutoSize = true;
            this.lblPassthruInfoAPIVersionTitle.BackColor = Color.Transparent;
            this.lblPassthruInfoAPIVersionTitle.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPassthruInfoAPIVersionTitle.ForeColor = Color.Black;
            this.lblPassthruInfoAPIVersionTitle.Location = new Point(30, 8);
            this.lblPassthruInfoAPIVersionTitle.Margin = new Padding(30, 8, 10, 0);
            this.lblPassthruInfoAPIVersionTitle.Name = "lblPassthruInfoAPIVersionTitle";
            this.lblPassthruInfoAPIVersionTitle.Size = new Size(169, 21);
            this.lblPassthruInfoAPIVersionTitle.TabIndex = 100;
            this.lblPassthruInfoAPIVersionTitle.Text = "Versione API Pass-Thru";
            // 
            // lblPassthruInfoAPIVersion
            // 
            this.lblPassthruInfoAPIVersion.AutoSize = true;
            this.lblPassthruInfoAPIVersion.BackColor = Color.Transparent;
            this.lblPassthruInfoAPIVersion.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPassthruInfoAPIVersion.ForeColor = Color.Black;
            this.lblPassthruInfoAPIVersion.Location = new Point(303, 11);
            this.lblPassthruInfoAPIVersion.Margin = new Padding(3, 11, 3, 0);
            this.lblPassthruInfoAPIVersion.Name = "lblPassthruInfoAPIVersion";
            this.lblPassthruInfoAPIVersion.Size = new Size(18, 17);
            this.lblPassthruInfoAPIVersion.TabIndex = 99;
            this.lblPassthruInfoAPIVersion.Text = "--";
            // 
            // lblPassthruDLLVersionTitle
            // 
            this.lblPassthruDLLVersionTitle.AutoSize = true;
            this.lblPassthruDLLVersionTitle.BackColor = Color.Transparent;
            this.lblPassthruDLLVersionTitle.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPassthruDLLVersionTitle.ForeColor = Color.Black;
            this.lblPassthruDLLVersionTitle.Location = new Point(30, 8);
            this.lblPassthruDLLVersionTitle.Margin = new Padding(30, 8, 10, 0);
            this.lblPassthruDLLVersionTitle.Name = "lblPassthruDLLVersionTitle";
            this.lblPassthruDLLVersionTitle.Size = new Size(195, 21);
            this.lblPassthruDLLVersionTitle.TabIndex = 98;
            this.lblPassthruDLLVersionTitle.Text = "Versione libreria Pass-Thru";
            // 
            // lblPassthruDLLVersion
            // 
            this.lblPassthruDLLVersion.AutoSize = true;
            this.lblPassthruDLLVersion.BackColor = Color.Transparent;
            this.lblPassthruDLLVersion.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPassthruDLLVersion.ForeColor = Color.Black;
            this.lblPassthruDLLVersion.Location = new Point(303, 11);
            this.lblPassthruDLLVersion.Margin = new Padding(3, 11, 3, 0);
            this.lblPassthruDLLVersion.Name = "lblPassthruDLLVersion";
            this.lblPassthruDLLVersion.Size = new Size(18, 17);
            this.lblPassthruDLLVersion.TabIndex = 97;
            this.lblPassthruDLLVersion.Text = "--";
            // 
            // lblCurrentFirmwareTitle
            // 
            this.lblCurrentFirmwareTitle.AutoSize = true;
            this.lblCurrentFirmwareTitle.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentFirmwareTitle.ForeColor = Color.Black;
            this.lblCurrentFirmwareTitle.Location = new Point(30, 8);
            this.lblCurrentFirmwareTitle.Margin = new Padding(30, 8, 10, 0);
            this.lblCurrentFirmwareTitle.Name = "lblCurrentFirmwareTitle";
            this.lblCurrentFirmwareTitle.Size = new Size(140, 21);
            this.lblCurrentFirmwareTitle.TabIndex = 96;
            this.lblCurrentFirmwareTitle.Text = "Versione Firmware";
            // 
            // pnlLockStatus
            // 
            this.pnlLockStatus.AutoSize = true;
            this.pnlLockStatus.Controls.Add(this.lblLockStatusDescription);
            this.pnlLockStatus.Controls.Add(this.pbxLockStatus);
            this.pnlLockStatus.Controls.Add(this.llblUnlock);
            this.pnlLockStatus.Location = new Point(303, 5);
            this.pnlLockStatus.Margin = new Padding(3, 5, 3, 3);
            this.pnlLockStatus.Name = "pnlLockStatus";
            this.pnlLockStatus.Size = new Size(96, 22);
            this.pnlLockStatus.TabIndex = 24;
            // 
            // lblLockStatusDescription
            // 
            this.lblLockStatusDescription.AutoSize = true;
            this.lblLockStatusDescription.BackColor = Color.Transparent;
            this.lblLockStatusDescription.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLockStatusDescription.ForeColor = Color.Black;
            this.lblLockStatusDescription.Location = new Point(25, 4);
            this.lblLockStatusDescription.Name = "lblLockStatusDescription";
            this.lblLockStatusDescription.Size = new Size(18, 17);
            this.lblLockStatusDescription.TabIndex = 96;
            this.lblLockStatusDescription.Text = "--";
            this.lblLockStatusDescription.Resize += new System.EventHandler(this.lblLockStatusDescription_Resize);
            // 
            // pbxLockStatus
            // 
            this.pbxLockStatus.Image = Properties.Resources.remove_gray_24;
            this.pbxLockStatus.Location = new Point(0, 0);
            this.pbxLockStatus.Margin = new Padding(0);
            this.pbxLockStatus.Name = "pbxLockStatus";
            this.pbxLockStatus.Size = new Size(24, 24);
            this.pbxLockStatus.TabIndex = 87;
            this.pbxLockStatus.TabStop = false;
            // 
            // llblUnlock
            // 
            this.llblUnlock.ActiveLinkColor = Color.FromArgb(51, 153, 255);
            this.llblUnlock.AutoSize = true;
            this.llblUnlock.Enabled = false;
            this.llblUnlock.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.llblUnlock.LinkColor = Color.FromArgb(0, 102, 204);
            this.llblUnlock.Location = new Point(75, 4);
            this.llblUnlock.Name = "llblUnlock";
            this.llblUnlock.Size = new Size(18, 17);
            this.llblUnlock.TabIndex = 88;
            this.llblUnlock.TabStop = true;
            this.llblUnlock.Text = "--";
            this.llblUnlock.Visible = false;
            this.llblUnlock.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llblUnlock_LinkClicked);
            // 
            // lblSingleWireCanAvailableTitle
            // 
            this.lblSingleWireCanAvailableTitle.AutoSize = true;
            this.lblSingleWireCanAvailableTitle.BackColor = Color.Transparent;
            this.lblSingleWireCanAvailableTitle.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSingleWireCanAvailableTitle.ForeColor = Color.Black;
            this.lblSingleWireCanAvailableTitle.Location = new Point(30, 8);
            this.lblSingleWireCanAvailableTitle.Margin = new Padding(30, 8, 10, 0);
            this.lblSingleWireCanAvailableTitle.Name = "lblSingleWireCanAvailableTitle";
            this.lblSingleWireCanAvailableTitle.Size = new Size(195, 21);
            this.lblSingleWireCanAvailableTitle.TabIndex = 94;
            this.lblSingleWireCanAvailableTitle.Text = "Supporto Single Wire CAN";
            // 
            // lblDualCanAvailableTitle
            // 
            this.lblDualCanAvailableTitle.AutoSize = true;
            this.lblDualCanAvailableTitle.BackColor = Color.Transparent;
            this.lblDualCanAvailableTitle.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDualCanAvailableTitle.ForeColor = Color.Black;
            this.lblDualCanAvailableTitle.Location = new Point(30, 8);
            this.lblDualCanAvailableTitle.Margin = new Padding(30, 8, 10, 0);
            this.lblDualCanAvailableTitle.Name = "lblDualCanAvailableTitle";
            this.lblDualCanAvailableTitle.Size = new Size(147, 21);
            this.lblDualCanAvailableTitle.TabIndex = 92;
            this.lblDualCanAvailableTitle.Text = "Supporto Dual CAN";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNumber.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblSerialNumber.Location = new Point(303, 11);
            this.lblSerialNumber.Margin = new Padding(3, 11, 3, 0);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new Size(18, 17);
            this.lblSerialNumber.TabIndex = 86;
            this.lblSerialNumber.Text = "--";
            // 
            // lblSerialNumberTitle
            // 
            this.lblSerialNumberTitle.AutoSize = true;
            this.lblSerialNumberTitle.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNumberTitle.ForeColor = Color.Black;
            this.lblSerialNumberTitle.Location = new Point(30, 8);
            this.lblSerialNumberTitle.Margin = new Padding(30, 8, 10, 0);
            this.lblSerialNumberTitle.Name = "lblSerialNumberTitle";
            this.lblSerialNumberTitle.Size = new Size(122, 21);
            this.lblSerialNumberTitle.TabIndex = 85;
            this.lblSerialNumberTitle.Text = "Numero di serie";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = Color.FromArgb(45, 85, 155);
            this.lblStatus.Location = new Point(20, 80);
            this.lblStatus.Margin = new Padding(20, 20, 10, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(60, 30);
            this.lblStatus.TabIndex = 84;
            this.lblStatus.Text = "Stato";
            // 
            // lblStatusTitle
            // 
            this.lblStatusTitle.AutoSize = true;
            this.lblStatusTitle.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusTitle.ForeColor = Color.Black;
            this.lblStatusTitle.Location = new Point(30, 8);
            this.lblStatusTitle.Margin = new Padding(30, 8, 10, 0);
            this.lblStatusTitle.Name = "lblStatusTitle";
            this.lblStatusTitle.Size = new Size(45, 21);
            this.lblStatusTitle.TabIndex = 83;
            this.lblStatusTitle.Text = "Stato";
            // 
            // tbllypnlMain
            // 
            this.tbllypnlMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tbllypnlMain.BackColor = Color.Transparent;
            this.tbllypnlMain.BackgroundImageLayout = ImageLayout.Center;
            this.tbllypnlMain.ColumnCount = 1;
            this.tbllypnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbllypnlMain.Controls.Add(this.tbllypnlAPIPassThruVersion, 0, 10);
            this.tbllypnlMain.Controls.Add(this.pnlToolBar, 0, 11);
            this.tbllypnlMain.Controls.Add(this.tbllypnlDllPassThruVersion, 0, 9);
            this.tbllypnlMain.Controls.Add(this.tbllypnlFirmware, 0, 7);
            this.tbllypnlMain.Controls.Add(this.tbllypnlSingleCanAvailable, 0, 6);
            this.tbllypnlMain.Controls.Add(this.tbllypnlDualCanAvailable, 0, 5);
            this.tbllypnlMain.Controls.Add(this.tbllypnlHardwareRevision, 0, 4);
            this.tbllypnlMain.Controls.Add(this.tbllypnlSerialNumber, 0, 3);
            this.tbllypnlMain.Controls.Add(this.tbllypnlStatus, 0, 2);
            this.tbllypnlMain.Controls.Add(this.lblDescription, 0, 0);
            this.tbllypnlMain.Controls.Add(this.lblStatus, 0, 1);
            this.tbllypnlMain.Location = new Point(0, 0);
            this.tbllypnlMain.Name = "tbllypnlMain";
            this.tbllypnlMain.RowCount = 12;
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbllypnlMain.Size = new Size(800, 600);
            this.tbllypnlMain.TabIndex = 90;
            // 
            // tbllypnlAPIPassThruVersion
            // 
            this.tbllypnlAPIPassThruVersion.ColumnCount = 2;
            this.tbllypnlAPIPassThruVersion.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tbllypnlAPIPassThruVersion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbllypnlAPIPassThruVersion.Controls.Add(this.lblPassthruInfoAPIVersion, 1, 0);
            this.tbllypnlAPIPassThruVersion.Controls.Add(this.lblPassthruInfoAPIVersionTitle, 0, 0);
            this.tbllypnlAPIPassThruVersion.Dock = DockStyle.Fill;
            this.tbllypnlAPIPassThruVersion.Location = new Point(0, 360);
            this.tbllypnlAPIPassThruVersion.Margin = new Padding(0);
            this.tbllypnlAPIPassThruVersion.Name = "tbllypnlAPIPassThruVersion";
            this.tbllypnlAPIPassThruVersion.RowCount = 1;
            this.tbllypnlAPIPassThruVersion.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbllypnlAPIPassThruVersion.Size = new Size(800, 30);
            this.tbllypnlAPIPassThruVersion.TabIndex = 100;
            // 
            // pnlToolBar
            // 
            this.pnlToolBar.Controls.Add(this.btnInstallDiagFirmware);
            this.pnlToolBar.Controls.Add(this.btnRefresh);
            this.pnlToolBar.Controls.Add(this.btnUpdatePTFirmware);
            this.pnlToolBar.Dock = DockStyle.Bottom;
            this.pnlToolBar.Enabled = false;
            this.pnlToolBar.Location = new Point(3, 497);
            this.pnlToolBar.Name = "pnlToolBar";
            this.pnlToolBar.Size = new Size(794, 100);
            this.pnlToolBar.TabIndex = 87;
            // 
            // btnInstallDiagFirmware
            // 
            this.btnInstallDiagFirmware.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnInstallDiagFirmware.AutoEllipsis = true;
            this.btnInstallDiagFirmware.BackColor = Color.FromArgb(0, 120, 215);
            this.btnInstallDiagFirmware.FlatAppearance.BorderSize = 0;
            this.btnInstallDiagFirmware.FlatStyle = FlatStyle.Flat;
            this.btnInstallDiagFirmware.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnInstallDiagFirmware.ForeColor = Color.White;
            this.btnInstallDiagFirmware.Image = Properties.Resources.install_white_48;
            this.btnInstallDiagFirmware.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnInstallDiagFirmware.Location = new Point(230, 10);
            this.btnInstallDiagFirmware.Name = "btnInstallDiagFirmware";
            this.btnInstallDiagFirmware.Size = new Size(200, 64);
            this.btnInstallDiagFirmware.TabIndex = 63;
            this.btnInstallDiagFirmware.Text = "--";
            this.btnInstallDiagFirmware.TextAlign = ContentAlignment.MiddleLeft;
            this.btnInstallDiagFirmware.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnInstallDiagFirmware.UseVisualStyleBackColor = false;
            this.btnInstallDiagFirmware.EnabledChanged += new System.EventHandler(this.btn_EnabledChanged);
            this.btnInstallDiagFirmware.Click += new System.EventHandler(this.btnInstallDiagFirmware_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnRefresh.AutoEllipsis = true;
            this.btnRefresh.BackColor = Color.FromArgb(0, 120, 215);
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = Color.White;
            this.btnRefresh.Image = Properties.Resources.update_white_48;
            this.btnRefresh.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new Point(450, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(200, 64);
            this.btnRefresh.TabIndex = 46;
            this.btnRefresh.Text = "--";
            this.btnRefresh.TextAlign = ContentAlignment.MiddleLeft;
            this.btnRefresh.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.EnabledChanged += new System.EventHandler(this.btn_EnabledChanged);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnUpdatePTFirmware
            // 
            this.btnUpdatePTFirmware.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnUpdatePTFirmware.AutoEllipsis = true;
            this.btnUpdatePTFirmware.BackColor = Color.FromArgb(0, 120, 215);
            this.btnUpdatePTFirmware.FlatAppearance.BorderSize = 0;
            this.btnUpdatePTFirmware.FlatStyle = FlatStyle.Flat;
            this.btnUpdatePTFirmware.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdatePTFirmware.ForeColor = Color.White;
            this.btnUpdatePTFirmware.Image = Properties.Resources.install_white_48;
            this.btnUpdatePTFirmware.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnUpdatePTFirmware.Location = new Point(10, 10);
            this.btnUpdatePTFirmware.Name = "btnUpdatePTFirmware";
            this.btnUpdatePTFirmware.Size = new Size(200, 64);
            this.btnUpdatePTFirmware.TabIndex = 62;
            this.btnUpdatePTFirmware.Text = "--";
            this.btnUpdatePTFirmware.TextAlign = ContentAlignment.MiddleLeft;
            this.btnUpdatePTFirmware.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnUpdatePTFirmware.UseVisualStyleBackColor = false;
            this.btnUpdatePTFirmware.EnabledChanged += new System.EventHandler(this.btn_EnabledChanged);
            this.btnUpdatePTFirmware.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // tbllypnlDllPassThruVersion
            // 
            this.tbllypnlDllPassThruVersion.ColumnCount = 2;
            this.tbllypnlDllPassThruVersion.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tbllypnlDllPassThruVersion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbllypnlDllPassThruVersion.Controls.Add(this.lblPassthruDLLVersionTitle, 0, 0);
            this.tbllypnlDllPassThruVersion.Controls.Add(this.lblPassthruDLLVersion, 1, 0);
            this.tbllypnlDllPassThruVersion.Dock = DockStyle.Fill;
            this.tbllypnlDllPassThruVersion.Location = new Point(0, 330);
            this.tbllypnlDllPassThruVersion.Margin = new Padding(0);
            this.tbllypnlDllPassThruVersion.Name = "tbllypnlDllPassThruVersion";
            this.tbllypnlDllPassThruVersion.RowCount = 1;
            this.tbllypnlDllPassThruVersion.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbllypnlDllPassThruVersion.Size = new Size(800, 30);
            this.tbllypnlDllPassThruVersion.TabIndex = 98;
            // 
            // tbllypnlFirmware
            // 
            this.tbllypnlFirmware.ColumnCount = 3;
            this.tbllypnlFirmware.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tbllypnlFirmware.ColumnStyles.Add(new ColumnStyle());
            this.tbllypnlFirmware.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbllypnlFirmware.Controls.Add(this.pnlAvailableFirmware, 2, 0);
            this.tbllypnlFirmware.Controls.Add(this.lblCurrentFirmware, 1, 0);
            this.tbllypnlFirmware.Controls.Add(this.lblCurrentFirmwareTitle, 0, 0);
            this.tbllypnlFirmware.Dock = DockStyle.Fill;
            this.tbllypnlFirmware.Location = new Point(0, 270);
            this.tbllypnlFirmware.Margin = new Padding(0);
            this.tbllypnlFirmware.Name = "tbllypnlFirmware";
            this.tbllypnlFirmware.RowCount = 1;
            this.tbllypnlFirmware.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbllypnlFirmware.Size = new Size(800, 30);
            this.tbllypnlFirmware.TabIndex = 96;
            // 
            // tbllypnlSingleCanAvailable
            // 
            this.tbllypnlSingleCanAvailable.ColumnCount = 2;
            this.tbllypnlSingleCanAvailable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tbllypnlSingleCanAvailable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbllypnlSingleCanAvailable.Controls.Add(this.pbxSingleWireCanAvailable, 1, 0);
            this.tbllypnlSingleCanAvailable.Controls.Add(this.lblSingleWireCanAvailableTitle, 0, 0);
            this.tbllypnlSingleCanAvailable.Dock = DockStyle.Fill;
            this.tbllypnlSingleCanAvailable.Location = new Point(0, 240);
            this.tbllypnlSingleCanAvailable.Margin = new Padding(0);
            this.tbllypnlSingleCanAvailable.Name = "tbllypnlSingleCanAvailable";
            this.tbllypnlSingleCanAvailable.RowCount = 1;
            this.tbllypnlSingleCanAvailable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbllypnlSingleCanAvailable.Size = new Size(800, 30);
            this.tbllypnlSingleCanAvailable.TabIndex = 95;
            // 
            // tbllypnlDualCanAvailable
            // 
            this.tbllypnlDualCanAvailable.ColumnCount = 2;
            this.tbllypnlDualCanAvailable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tbllypnlDualCanAvailable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbllypnlDualCanAvailable.Controls.Add(this.lblDualCanAvailableTitle, 0, 0);
            this.tbllypnlDualCanAvailable.Controls.Add(this.pbxDualCanAvailable, 1, 0);
            this.tbllypnlDualCanAvailable.Dock = DockStyle.Fill;
            this.tbllypnlDualCanAvailable.Location = new Point(0, 210);
            this.tbllypnlDualCanAvailable.Margin = new Padding(0);
            this.tbllypnlDualCanAvailable.Name = "tbllypnlDualCanAvailable";
            this.tbllypnlDualCanAvailable.RowCount = 1;
            this.tbllypnlDualCanAvailable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbllypnlDualCanAvailable.Size = new Size(800, 30);
            this.tbllypnlDualCanAvailable.TabIndex = 94;
            // 
            // tbllypnlHardwareRevision
            // 
            this.tbllypnlHardwareRevision.ColumnCount = 2;
            this.tbllypnlHardwareRevision.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tbllypnlHardwareRevision.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbllypnlHardwareRevision.Controls.Add(this.lblHardwareRevisionTitle, 0, 0);
            this.tbllypnlHardwareRevision.Controls.Add(this.lblHardwareRevision, 1, 0);
            this.tbllypnlHardwareRevision.Dock = DockStyle.Fill;
            this.tbllypnlHardwareRevision.Location = new Point(0, 180);
            this.tbllypnlHardwareRevision.Margin = new Padding(0);
            this.tbllypnlHardwareRevision.Name = "tbllypnlHardwareRevision";
            this.tbllypnlHardwareRevision.RowCount = 1;
            this.tbllypnlHardwareRevision.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbllypnlHardwareRevision.Size = new Size(800, 30);
            this.tbllypnlHardwareRevision.TabIndex = 93;
            // 
            // tbllypnlSerialNumber
            // 
            this.tbllypnlSerialNumber.ColumnCount = 2;
            this.tbllypnlSerialNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tbllypnlSerialNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbllypnlSerialNumber.Controls.Add(this.lblSerialNumberTitle, 0, 0);
            this.tbllypnlSerialNumber.Controls.Add(this.lblSerialNumber, 1, 0);
            this.tbllypnlSerialNumber.Dock = DockStyle.Fill;
            this.tbllypnlSerialNumber.Location = new Point(0, 150);
            this.tbllypnlSerialNumber.Margin = new Padding(0);
            this.tbllypnlSerialNumber.Name = "tbllypnlSerialNumber";
            this.tbllypnlSerialNumber.RowCount = 1;
            this.tbllypnlSerialNumber.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbllypnlSerialNumber.Size = new Size(800, 30);
            this.tbllypnlSerialNumber.TabIndex = 92;
            // 
            // tbllypnlStatus
            // 
            this.tbllypnlStatus.ColumnCount = 2;
            this.tbllypnlStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tbllypnlStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbllypnlStatus.Controls.Add(this.lblStatusTitle, 0, 0);
            this.tbllypnlStatus.Controls.Add(this.pnlLockStatus, 1, 0);
            this.tbllypnlStatus.Dock = DockStyle.Fill;
            this.tbllypnlStatus.Location = new Point(0, 120);
            this.tbllypnlStatus.Margin = new Padding(0);
            this.tbllypnlStatus.Name = "tbllypnlStatus";
            this.tbllypnlStatus.RowCount = 1;
            this.tbllypnlStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbllypnlStatus.Size = new Size(800, 30);
            this.tbllypnlStatus.TabIndex = 91;
            // 
            // FrmDevice
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 600);
            this.ControlBox = false;
            this.Controls.Add(this.tbllypnlMain);
            this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "--";
            this.FormClosing += new FormClosingEventHandler(this.FrmDevice_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FrmDevice_FormClosed);
            this.Load += new System.EventHandler(this.FrmDevice_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmDevice_VisibleChanged);
            this.pnlAvailableFirmware.ResumeLayout(false);
            this.pnlAvailableFirmware.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAvailableFirmware)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSingleWireCanAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDualCanAvailable)).EndInit();
            this.pnlLockStatus.ResumeLayout(false);
            this.pnlLockStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLockStatus)).EndInit();
            this.tbllypnlMain.ResumeLayout(false);
            this.tbllypnlMain.PerformLayout();
            this.tbllypnlAPIPassThruVersion.ResumeLayout(false);
            this.tbllypnlAPIPassThruVersion.PerformLayout();
            this.pnlToolBar.ResumeLayout(false);
            this.tbllypnlDllPassThruVersion.ResumeLayout(false);
            this.tbllypnlDllPassThruVersion.PerformLayout();
            this.tbllypnlFirmware.ResumeLayout(false);
            this.tbllypnlFirmware.PerformLayout();
            this.tbllypnlSingleCanAvailable.ResumeLayout(false);
            this.tbllypnlSingleCanAvailable.PerformLayout();
            this.tbllypnlDualCanAvailable.ResumeLayout(false);
            this.tbllypnlDualCanAvailable.PerformLayout();
            this.tbllypnlHardwareRevision.ResumeLayout(false);
            this.tbllypnlHardwareRevision.PerformLayout();
            this.tbllypnlSerialNumber.ResumeLayout(false);
            this.tbllypnlSerialNumber.PerformLayout();
            this.tbllypnlStatus.ResumeLayout(false);
            this.tbllypnlStatus.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        #region public methods

        /// <summary>
        ///
        /// UpdateDevice
        ///
        /// Updates the device information by communicating with VCI and PassThru DLL
        ///
        /// </summary>

        public void UpdateDevice()
        {
            // The view and the stored serial number are reset before the new name and mode are
            // shown, and the state machine starts last.
            Log.Write(string.Format(
                "(I) {0}, UpdateDeviceInfo()",
                TAG
            ));

            // Clear old data
            ClearVCIInfo();
            // Also closes the Pass-Thru reader, so no earlier query is left open when the new
            // sequence starts.
            ClearPassthruInfo();

            // Get device description from db
            lblDescription.Text =
                PublicMembers.CurrentVCIInfo.Name;

            // Vci must be Passthru supposed at the beginning
            if(PublicMembers.CurrentVCIInfo.VciMode ==
                VciInfo.VciModes.Passthru)
            {
                // A Passthru mode from earlier is lowered to PassthruSupposed, so GET_INFO reads
                // the VCI again and only the library query can confirm the mode.
                PublicMembers.CurrentVCIInfo.VciMode =
                    VciInfo.VciModes.PassthruSupposed;
            }

            // Shows the mode at once. It must be a VciModes value, or the callback's cast throws.
            UpdateVCIStatus(PublicMembers.CurrentVCIInfo.VciMode);

            // Start update procedure
            CurrentState = StateMachine.GET_INFO;
            // Leaving READY here makes IsBusy() true and reports false through TurnOnVCIDiscovery
            // when the first step runs.
            ProcessState(DEFAULT_STATE_DELAY);
        }

        /// <summary>
        ///
        /// Clear
        ///
        /// Clear dataset
        ///
        /// </summary>

        public void Clear()
        {
            Log.Write(string.Format(
                "(I) {0}, Clear()",
                TAG
            ));

            // Only blanks the display and closes the readers; CurrentState is left as it is.
            lblDescription.Text = "--";
            lblStatus.Text = "--";

            ClearVCIInfo();
            ClearPassthruInfo();
        }

        /// <summary>
        ///
        /// IsBusy
        ///
        /// Check if an operation is in progress
        ///
        /// </summary>

        public bool IsBusy()
        {
            // Every state but READY counts as busy, including the waiting states and
            // INSTALL_FIRMWARE after a successful update.
            return (CurrentState != StateMachine.READY);
        }

        /// <summary>
        ///
        /// SetBackgroundImage
        ///
        /// Set background image
        ///
        /// </summary>

        public void SetBackgroundImage(
            Bitmap backgroundImage,
            ImageLayout layout = ImageLayout.Tile
        )
        {
            // Tile is the default layout for this call, while the designer sets Center on the
            // panel.
            tbllypnlMain.BackgroundImage = backgroundImage;
            tbllypnlMain.BackgroundImageLayout = layout;            
        }

        /// <summary>
        ///
        /// ReloadText
        ///
        /// Reload localized texts and refresh lock and VCI status
        ///
        /// </summary>

        public void ReloadText()
        {
            // Redraws the localized lock and mode texts from the stored values without contacting
            // the VCI.
            LoadText();
            
            UpdateLockStatus(
                PublicMembers.CurrentVCIInfo.Locked
            );

            UpdateVCIStatus(
                PublicMembers.CurrentVCIInfo.VciMode
            );
        }

        #endregion
    }
}

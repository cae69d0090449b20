using System.Text;
using System.Runtime.InteropServices;
using System.Resources;

namespace Jalvefen.NextGenComponents.PHP.Connectors
{
    static class LibVciInterfaceCommandWrapper
    {
        // -------------------------------------------------
        #region DLL

        /// <summary>
        /// DLL Location (should be in BIN folder)
        /// </summary>
        const string DLL_LOCATION = "LibVciInterfaceCommand.dll";

        #endregion

        // -------------------------------------------------
        #region Interface

        /// <summary>
        /// Returns general information related to the MY-W-VCI interface.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "InterfaceInfo", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_InterfaceInfo(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Returns the Interface system status.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "InterfaceStatus", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_InterfaceStatus(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests a system reboot of the Interface.
        /// </summary>
        /// <param name="force">If it is true, then the file system will be mounted in read-write mode before rebooting.</param>
        [DllImport(DLL_LOCATION, EntryPoint = "InterfaceReboot", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_InterfaceReboot(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            bool force,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests the Interface to power off.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "InterfacePowerOff", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_InterfacePowerOff(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to reset manufacturer configurations
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "InterfaceResetFactory", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_InterfaceResetFactory(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Enable UART interface
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "InterfaceUARTEnable", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_InterfaceUARTEnable(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Disable UART interface
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "InterfaceUARTDisable", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_InterfaceUARTDisable(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Return current UART interface status
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "InterfaceUARTStatus", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_InterfaceUARTStatus(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Enable SSH interface
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "InterfaceSSHEnable", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_InterfaceSSHEnable(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Disable SSH interface
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "InterfaceSSHDisable", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_InterfaceSSHDisable(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to see current SSH interface status
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "InterfaceSSHStatus", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_InterfaceSSHStatus(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        #endregion

        // -------------------------------------------------
        #region Access Point

        /// <summary>
        /// All the Wi-Fi settings used in Hotspot mode are the factory default.
        /// SSID: MY-W-{SN}
        /// Password: {PsToolId}
        /// IP: 192.168.1.1
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "AccessPointInterfaceEnable", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_AccessPointInterfaceEnable(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to disable the access point mode.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "AccessPointInterfaceDisable", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_AccessPointInterfaceDisable(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        #endregion

        // -------------------------------------------------
        #region Station Wlan Interface

        /// <summary>
        /// Returns a list of all networks “Visible” in the area, regardless of their security.
        ///
        /// Visible (values):
        /// TRUE=the SSID is "known" NetworkInfo->Visibility == SSIDVisibilityEnum.Known
        /// FALSE=the SSID is "hidden" !NetworkInfo->Visibility == SSIDVisibilityEnum.Hidden
        ///
        /// Security:
        /// M43_SECURITY_OPEN = 0,
        /// M43_SECURITY_WEP = 1,
        /// M43_SECURITY_WPA = 2,
        /// M43_SECURITY_WPA2 = 3,
        /// M43_SECURITY_WPA3 = 4,
        /// M43_SECURITY_WPA3_TRANSITION = 5,
        /// M43_SECURITY_UNKNOWN = 6,
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfaceScan", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfaceScan(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Returns the current Profile status.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfaceStatus", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfaceStatus(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Create or edit new connection profile settings.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfaceProfile", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfaceProfile(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string ssid,
            [MarshalAs(UnmanagedType.LPWStr)] string security,
            [MarshalAs(UnmanagedType.LPWStr)] string passphrase,
            [MarshalAs(UnmanagedType.LPWStr)] string visibility,
            [MarshalAs(UnmanagedType.LPWStr)] string ip_conf,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to connect to the known SSID.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfaceConnect", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfaceConnect(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string ssid,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to delete all Profile connection settings.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfaceDelete", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfaceDelete(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string ssid,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to display all Profiles (the maximum number supported is 10).
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfaceProfiles", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfaceProfiles(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to increase the connection priority of the created profiles for the current "known" SSID.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfacePriorityUp", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfacePriorityUp(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string ssid,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to decrease the connection priority of the created profiles for the current "known" SSID.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfacePriorityDown", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfacePriorityDown(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string ssid,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to set the connection priority to the value of [VALUE] for the created profiles for the current "known" SSID.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfacePriorityChange", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfacePriorityChange(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string ssid,
            uint priority,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to run a configuration restart and try to connect to the Known SSID.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfaceRestart", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfaceRestart(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to start the Internet connectivity check with the lowest-priority known SSID available.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfaceCheckStart", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfaceCheckStart(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Get the results of the connection check.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "StationInterfaceCheckStatus", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_StationInterfaceCheckStatus(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);


        #endregion

        // -------------------------------------------------
        #region MY4IF

        /// <summary>
        /// Request to reset ECU connection
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "M4InterfaceReset", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_M4InterfaceReset(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            bool force,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Returns MY4IF status information
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "M4InterfaceInfo", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_M4InterfaceInfo(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to start ECU discovery and connection
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "M4InterfaceAuto", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_M4InterfaceAuto(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to update ECU firmware
        /// </summary>
        /// <param name="type">0 = Update M4IF firmware, 1 = ECU Firmware</param>
        [DllImport(DLL_LOCATION, EntryPoint = "M4InterfaceFw", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_M4InterfaceFw(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            uint type,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to extract and install the ECU bootstrap configuration file from the ZIP file that has been uploaded.
        /// </summary>
        /// <param name="type">0 = Update M4IF ebackup, 1 = ECU ebackup</param>
        [DllImport(DLL_LOCATION, EntryPoint = "M4InterfaceEby", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_M4InterfaceEby(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            uint type,
            StringBuilder output,
            uint outputCapacity);

        #endregion

        // -------------------------------------------------
        #region Ethernet DoIP

        /// <summary>
        /// Probes the ethernet connection for discovering ECUs.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "DoipProbe", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_DoipProbe(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Returns the latest successful status of the doip function.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "DoipStatus", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_DoipStatus(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to start UDP/TCP communication with the selected IP.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "DoipStart", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_DoipStart(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string channel,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to stop any UDP/TCP communication
        /// </summary>
        /// <param name="force">When set to true, the MY-W-VCI will definitively stop any communication</param>
        [DllImport(DLL_LOCATION, EntryPoint = "DoipStop", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_DoipStop(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            bool force,
            StringBuilder output,
            uint outputCapacity);

        #endregion

        // -------------------------------------------------
        #region Otas Server

        /// <summary>
        /// Uploads a device file to the OTAS Server
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "UpdateUpload", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_UpdateUpload(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string filePath,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request all update available on the OTAS Server
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "UpdateList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_UpdateList(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Start to update the firmware for each device
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "UpdateStart", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_UpdateStart(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request the update status.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "UpdateStatus", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_UpdateStatus(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        #endregion

        // -------------------------------------------------
        #region Warranty

        /// <summary>
        /// Request to enable the warranty
        /// 
        /// The MY-W-VCI interface will contact the manufacturer's servers in order to
        /// check the warranty status, and if the MY-W-VCI have subscribed for getting a warranty service, then the warranty will be successfully applied.
        /// 1. MY-W-VCI contacts the manufacturer's servers and download a X509 certificate
        /// 2. On subsequent reset of the MY-W-VCI interface with internet connection, the X509 certificate will be checked.
        /// 3. If the X509 certificate have expired, it will be renewed.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "WarrantyEnable", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_WarrantyEnable(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string code,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to disable the warranty mode.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "WarrantyDisable", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_WarrantyDisable(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to see warranty status parameters.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "WarrantyStatus", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_WarrantyStatus(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to disable the warranty system.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "WarrantyLockdown", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_WarrantyLockdown(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to reset the warranty last access date
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "WarrantyReset", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_WarrantyReset(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        #endregion

        // -------------------------------------------------
        #region System

        /// <summary>
        /// Requests to change the active user interface (UI) and mode between VCX (default) and VLX.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "SystemRotate", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_SystemRotate(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);


        /// <summary>
        /// Returns a list of files available on the ALIMS Automatic Naming System
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "SystemAlims", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_SystemAlims(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        #endregion

        // -------------------------------------------------
        #region BinWorks Repository

        /// <summary>
        /// Requests to download a binary file from BinWorks repository and saves the downloaded file content into the output file path.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "BinWorksGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_BinWorksGet(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string folder,
            [MarshalAs(UnmanagedType.LPWStr)] string fileName,
            [MarshalAs(UnmanagedType.LPWStr)] string outputFilePath,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to download a binary file from BinWorks repository and returns the file as a base64 string.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "BinWorksFind", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_BinWorksFind(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string folder,
            [MarshalAs(UnmanagedType.LPWStr)] string fileName,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to delete the selected file from the BinWorks repository. Use with caution!
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "BinWorksDelete", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_BinWorksDelete(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string folder,
            [MarshalAs(UnmanagedType.LPWStr)] string fileName,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to download multiple files from BinWorks repository in a single call.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "BinWorksGetAll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_BinWorksGetAll(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string folder,
            [MarshalAs(UnmanagedType.LPWStr)] string outputFilePath,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to find multiple files from BinWorks repository in a single call.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "BinWorksFindAll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_BinWorksFindAll(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string folder,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to delete all the files from the BinWorks repository in a single call.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "BinWorksDeleteAll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_BinWorksDeleteAll(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string folder,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Requests to upload a file to the BinWorks repository. It works only if the folder contains more than one file that don’t share the same prefix.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "BinWorksUpload", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_BinWorksUpload(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string filePath,
            StringBuilder output,
            uint outputCapacity);

        #endregion

        // -------------------------------------------------

        #region Wire-guard

        /// <summary>
        /// Generates and stores in the MY-W 4 keys and addresses for both the interface and the server, for IPv4 and IPv6.
        /// These keys can be retrieved later through the VPN dedicated commands.
        /// </summary>
        /// <param name="server_pub_ip">server's public IP (optional).</param>
        /// <param name="server_pub_port">server's public port (optional).</param>
        /// <param name="server_pri_ip">server's private IP (optional).</param>
        /// <param name="server_pub_key">server's public key (optional).</param>
        [DllImport(DLL_LOCATION, EntryPoint = "WireguardVpnGen", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_WireguardVpnGen(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string server_pub_ip,
            [MarshalAs(UnmanagedType.LPWStr)] string server_pub_port,
            [MarshalAs(UnmanagedType.LPWStr)] string server_pri_ip,
            [MarshalAs(UnmanagedType.LPWStr)] string server_pub_key,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Activates the VPN1 interface
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "WireguardVpnUp", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_WireguardVpnUp(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Deactivates the VPN1 interface (does not remove the configuration).
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "WireguardVpnDown", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_WireguardVpnDown(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Removes any Wireguard configuration from the interface.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "WireguardVpnClean", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_WireguardVpnClean(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        #endregion

        // -------------------------------------------------
        #region Debug

        /// <summary>
        /// Get debug log from the device and create a file download
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "DebugLog", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_DebugLog(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string outputFilePath,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Get events from the device and create a file download
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "DebugEvents", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_DebugEvents(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string outputFilePath,
            StringBuilder output,
            uint outputCapacity);

        ///<summary>
        /// Get info json from the device and create a file download
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "DebugDump", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_DebugDump(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            [MarshalAs(UnmanagedType.LPWStr)] string outputFilePath,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Returns the last successful connectivity info.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "DebugWlanStatus", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_DebugWlanStatus(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to create a new WLAN station interface, if it was deleted.
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "DebugWlanCreate", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_DebugWlanCreate(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);

        /// <summary>
        /// Request to delete the current WLAN station interface (! Be careful ! This could lead to temporary lose of connectivity on target device)
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "DebugWlanDelete", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_DebugWlanDelete(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,
            [MarshalAs(UnmanagedType.LPWStr)] string clientId,
            StringBuilder output,
            uint outputCapacity);
        /// <summary>
        /// Gets the device platform transceiver version
        /// </summary>
        [DllImport(DLL_LOCATION, EntryPoint = "DoipAdapterDeviceVersion", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern HttpResultEnum LibVciInterfaceCommand_DoipAdapterDeviceVersion(
            [MarshalAs(UnmanagedType.LPWStr)] string ipAddress,            
            StringBuilder output,
            uint outputCapacity);

        #endregion

        // -------------------------------------------------
        #region Result

        public enum HttpResultEnum : int
        {
            /// <summary>
            /// The numeric values are the contract with the native library, which returns a plain
            /// int. Never renumber or reorder these members. A value the native side returns that
            /// is not listed here still casts without error, so callers should treat anything other
            /// than NoError as failure rather than switching only on the known names. NoError (0)
            /// is the only success value, and only then should the output text be read as the
            /// command's result.
            /// </summary>
            NoError = 0,
            /// <summary>
            /// Returned when the HTTP exchange with the interface at ipAddress fails inside the
            /// native library. The output buffer may hold an error description rather than command
            /// data.
            /// </summary>
            HttpException = 1,
            /// <summary>
            /// Returned when the native library catches an exception of its own, as distinct from
            /// an HTTP-level failure.
            /// </summary>
            CatchException = 2,
            /// <summary>
            /// Returned when the request reached no successful outcome as reported by the native
            /// library. Keep it distinct from 1 and 2 so callers can tell the failure kinds apart.
            /// </summary>
            RequestFailed = 3,
            /// <summary>
            /// Returned when a string argument or the output capacity does not fit the sizes the
            /// native library accepts. A larger StringBuilder with a matching outputCapacity, or
            /// shorter input strings, is the caller-side remedy to try.
            /// </summary>
            BadStringInputSize = 4,
            /// <summary>
            /// Reported by the native library itself when its own dynamic loading fails. This is
            /// separate from the managed DllNotFoundException or EntryPointNotFoundException, which
            /// are thrown before any code can be returned.
            /// </summary>
            LoadLibraryFailedOrEntryPointNotFound = 5,
        }

        #endregion
    }
}

namespace Jalvefen.Multihub.FirmwareUpdater.FirmwareUpdater
{

    /// <summary>
    /// FirmwareUpdaterFactory
    /// </summary>
    public class FirmwareUpdaterFactory
    {
        /// <summary>
        /// Crea il firmware updater
        /// </summary>
        public static IFirmwareUpdater CreateMock()
        {
            // Returns a simulated updater that needs no device address or client id.
            return new FirmwareUpdaterMock();
        }

        /// <summary>
        /// Crea il firmware updater
        /// </summary>
        public static IFirmwareUpdater Create(string ipAddress, string clientId)
        {
            // Arguments are passed through unchecked; any validation is up to FirmwareUpdater.
            return new FirmwareUpdater(ipAddress, clientId);
        }
    }
}

namespace Jalvefen.Multihub.Warranty.WarrantyManager
{
    /// <summary>
    /// Factory to create all object in this assembly
    /// </summary>
    public class WarrantyManagerFactory
    {
        /// <summary>
        /// For debugging create a mock object 
        /// </summary>
        /// <returns>The mock instance.</returns>
        public static IWarrantyManager CreateMock()
        {
            // The mock never contacts a device and always reports success, so callers can run
            // without hardware.
            return new WarrantyManagerMock();
        }

        /// <summary>
        /// Create or initialize the needed classes
        /// </summary>
        public static IWarrantyManager Create(string ipAddress, string clientId)
        {
            // The address and client id are used unchanged for every request.
            return new WarrantyManager(ipAddress, clientId);
        }
    }
}

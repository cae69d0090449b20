using System;

namespace Jalvefen.Multihub.Warranty.WarrantyManager
{
    /// <summary>
    /// Fixed answers for testing without a device. Every call returns true. Status always reports
    /// On with an empty code, Enable always reports On, and Disable always reports Off.
    /// </summary>
    public class WarrantyManagerMock : IWarrantyManager, IDisposable
    {
        private bool disposed = false;

        public WarrantyManagerMock()
        {
        }

        /// <summary>
        /// Check the warranty status, if it is On then the vehicle identification can be performed.
        /// </summary>
        /// <param name="status">status of the warranty (On or Off)</param>
        /// <returns>false if an error is occurred during communication, true otherwise</returns>
        public bool Status(out WarrantyStatusEnum status, out string code)
        {
            // Because this always reports On, the mock never gives callers an Off status with a
            // code to pass to Enable.
            status = WarrantyStatusEnum.On;
            code = string.Empty;
            return true;
        }

        /// <summary>
        /// Enables warranty check passing the correct code.
        /// The code is mandatory and must be that one returned by the warranty status
        /// </summary>
        /// <param name="code">code provided by the carver wic</param>
        /// <param name="status">returned values of the warranty (On or Off)</param>
        /// <returns>false if an error is occurred during communication, true otherwise</returns>
        public bool Enable(string code, out WarrantyStatusEnum status)
        {
            // The code is ignored, so any value, including null or empty, reports On.
            status = WarrantyStatusEnum.On;
            return true;
        }

        /// <summary>
        /// Disable the warranty. In this mode the vehicle identification can be performed without checking if the vehicle is on customer list
        /// </summary>
        /// <param name="status">returned values of the warranty (On or Off)</param>
        /// <returns>false if an error is occurred during communication, true otherwise</returns>
        public bool Disable(out WarrantyStatusEnum status)
        {
            // Reports Off regardless of any earlier Enable call, because no state is kept between
            // calls.
            status = WarrantyStatusEnum.Off;
            return true;
        }

        /// <summary>
        /// IDisposable implementation
        /// </summary>
        public void Dispose()
        {
            // true, this method was called by the user code, then also deallocate the managed resources
            Dispose(true);

            // prevent that the GC finalize this class later
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Method used to deallocate resources.
        /// </summary>
        /// <param name="disposing">true if the resources are deallocated from the user code, false from the GC</param>
        protected virtual void Dispose(bool disposing)
        {
            // Nothing is held to release; the flag only makes repeated calls harmless.
            if (!disposed)
            {
                // not free the resource more than once by the GC
                disposed = true;
            }
        }

        /// <summary>
        /// Destructor that is called by the GC if the user code has not called Dispose.
        /// It deallocates only unmanaged resources.
        /// </summary>
        ~WarrantyManagerMock()
        {
            Dispose(false);
        }
    }
}

using System;
using System.Text;
using Jalvefen.NextGenComponents.PHP.Connectors;

namespace Jalvefen.Multihub.Warranty.WarrantyManager
{
    /// <summary>
    /// Each call sends one request through the wrapper, logs the raw reply and parses it as JSON. A
    /// call returns true only when the HTTP result is OK and the reply's result is 1. On any other
    /// outcome its out status stays Unknown. Exceptions are caught and logged, never thrown to the
    /// caller.
    /// </summary>
    public class WarrantyManager : IWarrantyManager, IDisposable
    {
        /// <summary>
        /// Used both as the buffer's starting capacity and as the size passed to the wrapper for
        /// each reply.
        /// </summary>
        private const int MAX_SIZE = 1024;
        private bool disposed = false;

        // IP address of the wic carver
        private readonly string IP_ADDRESS = "10.1.16.254";

        // HASP id of the customer
        private readonly string CLIENT_ID = "A HASP ID";

        // buffer to save response messages
        private StringBuilder output = new StringBuilder(MAX_SIZE);
        public WarrantyManager(string ipAddress, string clientId)
        {
            // These assignments replace the field initializers, so every request uses the values
            // given here.
            IP_ADDRESS = ipAddress;
            CLIENT_ID = clientId;
        }

        /// <summary>
        /// Check if the reply http response is good or not
        /// </summary>
        /// <param name="response">http response received</param>
        /// <returns>true if the result is good, false otherwise</returns>
        bool IsValidResponse(LibVciInterfaceCommandWrapper.HttpResultEnum response)
        {
            bool retValue = false;
            // A value outside the enum is logged as unexpected rather than as a failed request,
            // but both cases return false.
            if (Enum.IsDefined(typeof(LibVciInterfaceCommandWrapper.HttpResultEnum), response))
            {
                LibVciInterfaceCommandWrapper.HttpResultEnum result = (LibVciInterfaceCommandWrapper.HttpResultEnum)response;
                if (result == LibVciInterfaceCommandWrapper.HttpResultEnum.NoError)
                {
                    retValue = true;
                }
                else
                {
                    Console.WriteLine(string.Format("Http request failed: {0}.", result));
                }
            }
            else
            {
                Console.WriteLine(string.Format("Unexpected value {0}.", response));
            }

            return retValue;
        }

        /// <summary>
        /// Check the warranty status, if it is On then the vehicle identification can be performed.
        /// </summary>
        /// <param name="status">status of the warranty (On or Off)</param>
        /// <returns>false if an error is occurred during communication, true otherwise</returns>
        public bool Status(out WarrantyStatusEnum status, out string code)
        {
            bool retValue = false;
            // Out values are set first so every failure path, including a caught exception, leaves
            // Unknown and an empty code.
            status = WarrantyStatusEnum.Unknown;
            code = string.Empty;

            try
            {
                // send the status http request
                LibVciInterfaceCommandWrapper.HttpResultEnum result =
                    LibVciInterfaceCommandWrapper.LibVciInterfaceCommand_WarrantyStatus(IP_ADDRESS, CLIENT_ID, output, MAX_SIZE);
                // The raw reply is logged before any check, so it shows up even when parsing
                // fails.
                Console.WriteLine(string.Format("Response={0}, output={1}", result, output.ToString()));

                // check if the communication with the HMT is ok
                if (this.IsValidResponse(result) == true)
                {
                    // deserialize message receive from the HMT
                    var response = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseData>(output.ToString());
                    // Any result other than 1 leaves the return value false and the status
                    // Unknown, even though the HTTP request succeeded.
                    if (response.Result == 1)
                    {
                        retValue = true;
                        // Any status other than 1 is reported as Off, for example 0 or 2.
                        if (response.Status == 1)
                        {
                            status = WarrantyStatusEnum.On;
                            Console.WriteLine("Warranty is On.");
                        }
                        else
                        {
                            status = WarrantyStatusEnum.Off;
                            // The code is returned only when Off; it is the value Enable expects.
                            // When On it stays empty.
                            code = response.Code;
                            Console.WriteLine("Warranty is Off.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches wrapper failures, JSON parse errors, and a reply that parses to null,
                // since reading Result then throws.
                Console.WriteLine("Catch exception: " + ex.Message);
            }

            return retValue;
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
            bool retValue = false;
            status = WarrantyStatusEnum.Unknown;

            try
            {
                // send the enable http request
                LibVciInterfaceCommandWrapper.HttpResultEnum result =
                    LibVciInterfaceCommandWrapper.LibVciInterfaceCommand_WarrantyEnable(IP_ADDRESS, CLIENT_ID, code, output, MAX_SIZE);
                Console.WriteLine(string.Format("Response={0}, output={1}", result, output.ToString()));

                // check if the communication with the HMT is ok
                if (this.IsValidResponse(result) == true)
                {
                    // deserialize message receive from the HMT
                    var response = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseData>(output.ToString());
                    if (response.Result == 1)
                    {
                        retValue = true;
                        // Same mapping as Status: only 1 is On, everything else is Off, and no
                        // code is returned here.
                        if (response.Status == 1)
                        {
                            status = WarrantyStatusEnum.On;
                            Console.WriteLine("Warranty is On.");
                        }
                        else
                        {
                            status = WarrantyStatusEnum.Off;
                            Console.WriteLine("Warranty is Off.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Catch exception: " + ex.Message);
            }

            return retValue;
        }

        /// <summary>
        /// Disable the warranty. In this mode the vehicle identification can be performed without checking if the vehicle is on customer list
        /// </summary>
        /// <param name="status">returned values of the warranty (On or Off)</param>
        /// <returns>false if an error is occurred during communication, true otherwise</returns>
        public bool Disable(out WarrantyStatusEnum status)
        {
            bool retValue = false;
            status = WarrantyStatusEnum.Unknown;

            try
            {
                // send the disable http request
                LibVciInterfaceCommandWrapper.HttpResultEnum result =
                    LibVciInterfaceCommandWrapper.LibVciInterfaceCommand_WarrantyDisable(IP_ADDRESS, CLIENT_ID, output, MAX_SIZE);
                Console.WriteLine(string.Format("Response={0}, output={1}", result, output.ToString()));

                // check if the communication with the HMT is ok
                if (this.IsValidResponse(result) == true)
                {
                    // deserialize message receive from the HMT
                    var response = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseData>(output.ToString());
                    if (response.Result == 1)
                    {
                        retValue = true;
                        // Disable tests the other way round: only 0 is Off, and any other value,
                        // including unexpected ones, is reported as On.
                        if (response.Status == 0)
                        {
                            status = WarrantyStatusEnum.Off;
                            Console.WriteLine("Warranty is Off.");
                        }
                        else
                        {
                            status = WarrantyStatusEnum.On;
                            Console.WriteLine("Warranty is On.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Catch exception: " + ex.Message);
            }

            return retValue;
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
            // Nothing is held to release here; the flag only makes repeated calls harmless.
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
        ~WarrantyManager()
        {
            // Passes false because managed objects may already be finalized when the GC runs this.
            Dispose(false);
        }
    }
}

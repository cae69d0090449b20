/*
 * Queries and resets a device through the native interface wrapper, using the configured address
 * and client ID, and turns the JSON that each call writes into a shared buffer into response
 * objects. Get and the reset path follow the same loop: call, log, check the result code, parse on
 * success, otherwise pause and try again, for at most three calls. Reset asks for a normal reset
 * and reports whether a forced one is needed, and ResetForce sends the forced variant. Failures,
 * including exceptions from the call or from parsing, are logged to the console and returned as
 * false rather than thrown.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.Threading;
using static Jalvefen.NextGenComponents.PHP.Connectors.LibVciInterfaceCommandWrapper;

namespace Jalvefen.Multihub.Info.InfoManager
{
    public class InfoManager : IInfoManager, IDisposable
    {
        /// <summary>
        /// Capacity of the reply buffer, also passed to every native call as its size limit.
        /// </summary>
        private const int MAX_SIZE = 1024;
        private const int MAX_ATTEMPTS = 3;
        private const int REQUEST_RETRY_DELAY = 2000;
        private readonly string IP_ADDRESS = "10.1.16.254";
        private readonly string CLIENT_ID = "A HASP ID";
        /// <summary>
        /// One buffer shared by all requests of this instance; each native call writes its reply
        /// here before the reply is logged and parsed.
        /// </summary>
        private StringBuilder output = new StringBuilder(MAX_SIZE);
        private bool disposed = false;

        public InfoManager()
        {
        }

        /// <summary>
        /// Replaces the default address and client ID; readonly fields can still be assigned here
        /// because this is a constructor.
        /// </summary>
        public InfoManager(string ipAddress, string clientId)
        {
            this.IP_ADDRESS = ipAddress;
            this.CLIENT_ID = clientId;
        }

        /// <summary>
        /// Only NoError counts as valid; numbers outside the enum are logged separately from
        /// defined failure codes.
        /// </summary>
        private bool IsValidResponse(HttpResultEnum response)
        {
            bool result = false;
            if (Enum.IsDefined(typeof(HttpResultEnum), response))
            {
                switch (response)
                {
                    case HttpResultEnum.NoError:
                        result = true;
                        break;
                    default:
                        Console.WriteLine($"Http request failed: {response}.");
                        break;
                }
            }
            else
            {
                Console.WriteLine($"Unexpected value {response}.");
            }

            return result;
        }

        private bool ExecuteReset(bool force, out bool forceResetRequired)
        {
            bool result = false;
            int attempt = 0;

            forceResetRequired = false;

            try
            {
                // With attempt starting at 0, each failure raises it by one and sleeps 2000 ms;
                // after the third failure attempt is 3, the loop stops, and false is returned.
                do
                {
                    HttpResultEnum res = LibVciInterfaceCommand_M4InterfaceReset(IP_ADDRESS, CLIENT_ID, force, output, MAX_SIZE);
                    Console.WriteLine($"Response={res}, output={output.ToString()}");
                    if (IsValidResponse(res))
                    {
                        ResetResponse info = JsonConvert.DeserializeObject<ResetResponse>(output.ToString());
                        // A Result of exactly 2 means a forced reset is needed, yet the call
                        // itself still counts as a success.
                        forceResetRequired = info.Result == 2;
                        result = true;
                    }
                    else if (attempt++ < MAX_ATTEMPTS)
                    {
                        Console.WriteLine($"Reset attempt {attempt} of {MAX_ATTEMPTS}");
                        Thread.Sleep(REQUEST_RETRY_DELAY);
                    }

                } while (!result && attempt < MAX_ATTEMPTS);
            }
            catch (Exception e)
            {
                // Parse errors, or a null parse result reaching info.Result, end up here and leave
                // result false.
                Console.WriteLine("Catch exception: " + e.Message);
            }

            return result;
        }

        public bool Get(out InfoResponse info)
        {
            bool result = false;
            int attempt = 0;
            
            // Starts as an empty object so callers still get an InfoResponse when no reply is
            // parsed.
            info = new InfoResponse();

            try
            {
                do
                {
                    HttpResultEnum res = LibVciInterfaceCommand_InterfaceInfo(IP_ADDRESS, CLIENT_ID, output, MAX_SIZE);
                    Console.WriteLine($"Response={res}, output={output.ToString()}");
                    if (IsValidResponse(res))
                    {
                        info = JsonConvert.DeserializeObject<InfoResponse>(output.ToString());
                        result = true;
                    }
                    else if (attempt++ < MAX_ATTEMPTS)
                    {
                        Console.WriteLine($"Info attempt {attempt} of {MAX_ATTEMPTS}");
                        Thread.Sleep(REQUEST_RETRY_DELAY);
                    }

                } while (!result && attempt < MAX_ATTEMPTS);
            }
            catch (Exception e) {
                Console.WriteLine("Catch exception: " + e.Message);
            }

            return result;
        }

        public bool Reset(out bool forceResetRequired)
        {
            forceResetRequired = false;
            
            bool execResult = ExecuteReset(false, out forceResetRequired);
            // True only when the reset went through and no forced reset was asked for; when
            // forceResetRequired comes back true, the caller can follow up with ResetForce.
            bool result = execResult && !forceResetRequired;

            return result;
        }

        public bool ResetForce()
        {
            // The forced reset ignores the reply's Result value and reports only whether a reply
            // was parsed.
            return ExecuteReset(true, out _);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing unmanaged is held, so both Dispose and the finalizer only set the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        ~InfoManager()
        {
            Dispose(false);
        }
    }
}

using Newtonsoft.Json;
using System;
using System.Text;
using System.Threading;
using static Jalvefen.NextGenComponents.PHP.Connectors.LibVciInterfaceCommandWrapper;

namespace Jalvefen.Multihub.FirmwareUpdater.FirmwareUpdater
{
    /// <summary>
    /// Updates the hub's firmware on a worker thread: upload, start, status until the end, reboot,
    /// then waits until the hub answers again. Message and Error are raised on that thread.
    /// </summary>
    public class FirmwareUpdater : IFirmwareUpdater, IDisposable
    {
        /// <summary>
        /// Used both as the StringBuilder capacity and as the buffer size passed to every native
        /// request.
        /// </summary>
        private const int MAX_SIZE = 1024;
        private const int MAX_ATTEMPTS = 3;
        private const int REQUEST_RETRY_DELAY = 2000;
        private const int STATUS_POLL_DELAY = 500;
        private const int PING_ATTEMPTS = 60;
        private const int PING_DELAY = 1000;
        private readonly string IP_ADDRESS;
        private readonly string CLIENT_ID;
        private readonly object sync = new object();
        private bool busy = false;
        private bool disposed = false;

        public event EventHandler_Message Message;
        public event EventHandler_Error Error;

        /// <summary>
        /// Neither argument is checked.
        /// </summary>
        public FirmwareUpdater(string ipAddress, string clientId)
        {
            this.IP_ADDRESS = ipAddress;
            this.CLIENT_ID = clientId;
        }

        /// <summary>
        /// True from Update until the update has ended, well or not.
        /// </summary>
        public bool IsBusy
        {
            get { lock (sync) { return busy; } }
        }

        protected virtual void OnMessage(MessageNotify notify)
        {
            Message?.Invoke(notify);
        }

        protected virtual void OnError(ErrorNotify notify)
        {
            Error?.Invoke(notify);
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

        /// <summary>
        /// Makes at most MAX_ATTEMPTS requests while the hub does not answer, waiting
        /// REQUEST_RETRY_DELAY ms after each. A request succeeds when the hub answers with result 1;
        /// reply holds the parsed answer. A thrown exception ends the retries and returns false.
        /// </summary>
        private bool Request<T>(string name, Func<StringBuilder, HttpResultEnum> request, out T reply) where T : CommonResponse
        {
            StringBuilder output = new StringBuilder(MAX_SIZE);
            bool result = false;
            int attempt = 0;

            reply = null;

            try
            {
                do
                {
                    HttpResultEnum res = request(output);
                    Console.WriteLine($"Response={res}, output={output.ToString()}");
                    if (IsValidResponse(res))
                    {
                        reply = JsonConvert.DeserializeObject<T>(output.ToString());
                        result = reply.Result == 1;
                    }
                    else if (attempt++ < MAX_ATTEMPTS)
                    {
                        Console.WriteLine($"{name} attempt {attempt} of {MAX_ATTEMPTS}");
                        Thread.Sleep(REQUEST_RETRY_DELAY);
                    }

                } while (reply == null && attempt < MAX_ATTEMPTS);
            }
            catch (Exception e)
            {
                Console.WriteLine("Catch exception: " + e.Message);
            }

            return result;
        }

        /// <summary>
        /// After the reboot the hub is away for a while: asks its status until it answers.
        /// </summary>
        private bool WaitForInterface()
        {
            StringBuilder output = new StringBuilder(MAX_SIZE);

            for (int attempt = 1; attempt <= PING_ATTEMPTS; attempt++)
            {
                Thread.Sleep(PING_DELAY);
                HttpResultEnum res = LibVciInterfaceCommand_InterfaceStatus(IP_ADDRESS, CLIENT_ID, output, MAX_SIZE);
                Console.WriteLine($"Ping {attempt} of {PING_ATTEMPTS}: Response={res}, output={output.ToString()}");
                if (res == HttpResultEnum.NoError)
                {
                    return true;
                }
            }

            return false;
        }

        private void Fail(ErrorNotify.ErrorCodes code, string description)
        {
            OnError(new ErrorNotify(code, description));
            OnMessage(new MessageNotify(MessageNotify.StatusEnum.Failed));
        }

        private void ExecuteUpdate(string filePath)
        {
            OnMessage(new MessageNotify(MessageNotify.StatusEnum.Upload));
            if (!Request("Upload", output => LibVciInterfaceCommand_UpdateUpload(IP_ADDRESS, CLIENT_ID, filePath, output, MAX_SIZE), out UploadResponse upload))
            {
                Fail(ErrorNotify.ErrorCodes.UploadFailed, upload?.Description ?? filePath);
                return;
            }

            if (!Request("Start", output => LibVciInterfaceCommand_UpdateStart(IP_ADDRESS, CLIENT_ID, output, MAX_SIZE), out CommonResponse start))
            {
                Fail(ErrorNotify.ErrorCodes.StartRequestFailed, start?.Description);
                return;
            }

            StatusResponse status;
            bool underWay;
            do
            {
                if (!Request("Status", output => LibVciInterfaceCommand_UpdateStatus(IP_ADDRESS, CLIENT_ID, output, MAX_SIZE), out status))
                {
                    Fail(ErrorNotify.ErrorCodes.StatusRequestFailed, status?.Description);
                    return;
                }
                OnMessage(new MessageNotify(MessageNotify.StatusEnum.Install, status.TotalSteps, status.Step, status.CurrentStepPercentage));
                // Polling goes on only while the hub reports an update under way; any other status
                // than Success ends it as failed.
                underWay = status.Status == (int)FwUpdateStatus.Idle || status.Status == (int)FwUpdateStatus.Running || status.Status == (int)FwUpdateStatus.Finalize;
                if (underWay)
                {
                    Thread.Sleep(STATUS_POLL_DELAY);
                }
            } while (underWay);

            if (status.Status != (int)FwUpdateStatus.Success)
            {
                OnMessage(new MessageNotify(MessageNotify.StatusEnum.Failed));
                return;
            }

            OnMessage(new MessageNotify(MessageNotify.StatusEnum.Reboot));
            if (!Request("Reboot", output => LibVciInterfaceCommand_InterfaceReboot(IP_ADDRESS, CLIENT_ID, false, output, MAX_SIZE), out RebootResponse reboot))
            {
                Fail(ErrorNotify.ErrorCodes.RebootRequestFailed, reboot?.Description);
                return;
            }

            if (!WaitForInterface())
            {
                Fail(ErrorNotify.ErrorCodes.PingRequestFailed, IP_ADDRESS);
                return;
            }

            OnMessage(new MessageNotify(MessageNotify.StatusEnum.Completed));
        }

        /// <summary>
        /// Starts the update and returns at once. While one runs, Error reports Busy.
        /// </summary>
        public void Update(string filePath)
        {
            lock (sync)
            {
                if (busy)
                {
                    OnError(new ErrorNotify(ErrorNotify.ErrorCodes.Busy, "device in use"));
                    return;
                }
                busy = true;
            }

            Thread worker = new Thread(() =>
            {
                try
                {
                    ExecuteUpdate(filePath);
                }
                finally
                {
                    lock (sync)
                    {
                        busy = false;
                    }
                }
            });
            worker.IsBackground = true;
            worker.Start();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This class holds no resources, so disposing only sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        ~FirmwareUpdater()
        {
            Dispose(false);
        }
    }
}

using System;

namespace Jalvefen.Multihub.FirmwareUpdater.FirmwareUpdater
{
    /// <summary>
    /// Reports the messages of an update with sample steps so callers can run without a device. No
    /// call here ever fails, and the messages come on the caller's thread.
    /// </summary>
    public class FirmwareUpdaterMock : IFirmwareUpdater, IDisposable
    {
        private const int TOTAL_STEPS = 3;
        private bool disposed = false;

        public event EventHandler_Message Message;
        public event EventHandler_Error Error;

        public FirmwareUpdaterMock()
        {
        }

        public bool IsBusy { get; private set; }

        public void Update(string filePath)
        {
            IsBusy = true;
            Message?.Invoke(new MessageNotify(MessageNotify.StatusEnum.Upload));
            for (int step = 1; step <= TOTAL_STEPS; step++)
            {
                Message?.Invoke(new MessageNotify(MessageNotify.StatusEnum.Install, TOTAL_STEPS, step, 50));
                Message?.Invoke(new MessageNotify(MessageNotify.StatusEnum.Install, TOTAL_STEPS, step, 100));
            }
            Message?.Invoke(new MessageNotify(MessageNotify.StatusEnum.Reboot));
            Message?.Invoke(new MessageNotify(MessageNotify.StatusEnum.Completed));
            IsBusy = false;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        ~FirmwareUpdaterMock()
        {
            Dispose(false);
        }
    }
}

/*
 * Runs the three hub libraries one after another against a single address and client ID, disposing
 * each manager before the next one is created. Exit code 1 means wrong usage, 2 means the hub gave
 * no info, 3 means the update did not end as Completed, and 0 means success. The reset and
 * warranty results are only printed and never change the exit code. The firmware update reports
 * through events, so Main blocks on an event that the Message handler sets once the final status
 * arrives.
 */
using System;
using System.Threading;
using Jalvefen.Multihub.FirmwareUpdater.FirmwareUpdater;
using Jalvefen.Multihub.Info.InfoManager;
using Jalvefen.Multihub.Warranty.WarrantyManager;

namespace Jalvefen.Multihub.Example
{
    /// <summary>
    /// Uses the three hub libraries as a caller would: the hub's info, a reset, the warranty status
    /// and a firmware update of the file given on the command line.
    /// Start: Jalvefen.Multihub.Example.exe FIRMWARE_FILE [ADDRESS]
    /// </summary>
    public static class Program
    {
        private const string CLIENT_ID = "EXAMPLE-CLIENT";

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: Jalvefen.Multihub.Example.exe FIRMWARE_FILE [ADDRESS]");
                return 1;
            }
            // Without a second argument, the hub is looked for on the local machine.
            string address = args.Length > 1 ? args[1] : "127.0.0.1";

            using (IInfoManager info = InfoManagerFactory.Create(address, CLIENT_ID))
            {
                if (!info.Get(out InfoResponse hub))
                {
                    Console.WriteLine("The hub does not answer.");
                    return 2;
                }
                Console.WriteLine("Hub: " + hub);

                bool reset = info.Reset(out bool forceResetRequired);
                // ResetForce is tried only when the plain reset failed and the hub also flagged
                // that a forced reset is required. A failure without that flag is just printed as
                // False.
                if (!reset && forceResetRequired)
                {
                    Console.WriteLine("The hub asks for a forced reset.");
                    reset = info.ResetForce();
                }
                Console.WriteLine("Reset: " + reset);
            }

            using (IWarrantyManager warranty = WarrantyManagerFactory.Create(address, CLIENT_ID))
            {
                bool read = warranty.Status(out WarrantyStatusEnum status, out string code);
                Console.WriteLine($"Warranty: {read}, {status}, code \"{code}\"");
            }

            using (IFirmwareUpdater updater = FirmwareUpdaterFactory.Create(address, CLIENT_ID))
            using (var ended = new ManualResetEventSlim())
            {
                // Set inside the Message handler and read only after ended.Wait returns, so by
                // then it holds the final status.
                bool completed = false;
                updater.Error += notify => Console.WriteLine("Update error: " + notify);
                updater.Message += notify =>
                {
                    Console.WriteLine("Update: " + notify);
                    // Other statuses are only printed. Completed and Failed end the wait, and only
                    // Completed leads to exit code 0.
                    if (notify.Status == MessageNotify.StatusEnum.Completed || notify.Status == MessageNotify.StatusEnum.Failed)
                    {
                        completed = notify.Status == MessageNotify.StatusEnum.Completed;
                        ended.Set();
                    }
                };
                // Both handlers are attached before Update is called, so the messages of this run
                // reach them.
                updater.Update(args[0]);
                ended.Wait();
                return completed ? 0 : 3;
            }
        }
    }
}

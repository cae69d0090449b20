/*
 * Drives the info, warranty and firmware-updater libraries against hubs on loopback addresses,
 * with each test on an address of its own. Info and warranty tests call the manager methods
 * directly and check their bool results and out values. Firmware tests go through Update. It
 * subscribes to the Message and Error events, starts the update and collects messages until a
 * Completed or Failed one arrives. It then waits for IsBusy to clear, so each test sees the whole
 * run before asserting.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using Jalvefen.Multihub.FirmwareUpdater.FirmwareUpdater;
using Jalvefen.Multihub.Info.InfoManager;
using Jalvefen.Multihub.Warranty.WarrantyManager;
using Xunit;

namespace Jalvefen.Tests
{
    /// <summary>
    /// The hub libraries through the stand-in of their native library, where every loopback
    /// address is a hub of its own.
    /// </summary>
    public class HubTests
    {
        private const string CLIENT_ID = "TEST-CLIENT";

        [Fact]
        public void InfoReadsTheHub()
        {
            using (IInfoManager manager = InfoManagerFactory.Create("127.0.0.2", CLIENT_ID))
            {
                Assert.True(manager.Get(out InfoResponse info));
                Assert.StartsWith("DN1AT", info.Serial);
                Assert.Equal(info.Serial, info.DeviceSerial);
                Assert.Equal(new[] { "1.0.6.0", "1.0.22.0" }, info.Firmwares.Select(x => x.Version));
            }
        }

        [Fact]
        public void AResetNeedsForceWhileTheEcuLinkRuns()
        {
            using (IInfoManager manager = InfoManagerFactory.Create("127.0.0.3", CLIENT_ID))
            {
                // Reset is refused while the ECU link runs and reports that force is needed. After
                // ResetForce, a plain Reset succeeds and no longer asks for force, so the order of
                // these calls matters.
                Assert.False(manager.Reset(out bool forceResetRequired));
                Assert.True(forceResetRequired);

                Assert.True(manager.ResetForce());

                Assert.True(manager.Reset(out forceResetRequired));
                Assert.False(forceResetRequired);
            }
        }

        [Fact]
        public void TheWarrantyCanBeTurnedOffButEnablingItIsRefused()
        {
            using (IWarrantyManager manager = WarrantyManagerFactory.Create("127.0.0.4", CLIENT_ID))
            {
                Assert.True(manager.Status(out WarrantyStatusEnum status, out string code));
                Assert.Equal(WarrantyStatusEnum.On, status);
                Assert.Equal(string.Empty, code);

                Assert.True(manager.Disable(out status));
                Assert.Equal(WarrantyStatusEnum.Off, status);
                Assert.True(manager.Status(out status, out code));
                Assert.Equal(WarrantyStatusEnum.Off, status);
                Assert.NotEmpty(code);

                // The code that Status returned after Disable still does not enable the warranty,
                // and the status comes back Unknown rather than Off.
                Assert.False(manager.Enable(code, out status));
                Assert.Equal(WarrantyStatusEnum.Unknown, status);
            }
        }

        [Fact]
        public void AnAddressNotOnThisMachineGivesNoInfoAfterTheAttempts()
        {
            // No hub answers at this address, so Get returns false once its attempts are spent and
            // leaves the info with a null Serial.
            using (IInfoManager manager = InfoManagerFactory.Create("192.0.2.1", CLIENT_ID))
            {
                Assert.False(manager.Get(out InfoResponse info));
                Assert.Null(info.Serial);
            }
        }

        /// <summary>
        /// Returns the messages seen before the first Completed or Failed one (that one excluded)
        /// and every error raised. With twice, a second Update starts right after the first so that
        /// the busy check is exercised.
        /// </summary>
        private static (MessageNotify[] messages, ErrorNotify[] errors) Update(IFirmwareUpdater updater, string file, bool twice = false)
        {
            var messages = new BlockingCollection<MessageNotify>();
            var errors = new ConcurrentQueue<ErrorNotify>();
            updater.Message += messages.Add;
            updater.Error += errors.Enqueue;

            updater.Update(file);
            if (twice)
            {
                updater.Update(file);
            }
            // GetConsumingEnumerable blocks until messages arrive, and TakeWhile stops at the
            // first Completed or Failed, so this line waits for the update to end.
            var received = messages.GetConsumingEnumerable().TakeWhile(m => m.Status != MessageNotify.StatusEnum.Completed && m.Status != MessageNotify.StatusEnum.Failed).ToList();
            // The final message can come before IsBusy clears, so IsBusy is polled up to 40 times
            // at 50 ms, 2 s in all, before the assert.
            for (int i = 0; i < 40 && updater.IsBusy; i++)
            {
                Thread.Sleep(50);
            }
            Assert.False(updater.IsBusy);
            return (received.ToArray(), errors.ToArray());
        }

        [Fact]
        public void AnUpdateUploadsInstallsRebootsAndCompletes()
        {
            string file = Path.Combine(TestProcess.NewFolder(), "multihub_1_0_26.bin");
            File.WriteAllText(file, "firmware");
            // This queue is subscribed before Update adds its own handler and keeps every message.
            // The helper's list stops short of Completed, so only this queue shows that Completed
            // was raised.
            var lastMessages = new ConcurrentQueue<MessageNotify>();

            using (IFirmwareUpdater updater = FirmwareUpdaterFactory.Create("127.0.0.5", CLIENT_ID))
            {
                updater.Message += lastMessages.Enqueue;
                var (messages, errors) = Update(updater, file);

                Assert.Empty(errors);
                Assert.Equal(MessageNotify.StatusEnum.Upload, messages.First().Status);
                Assert.Equal(MessageNotify.StatusEnum.Reboot, messages.Last().Status);
                // The second-to-last collected message is the last install step, just before
                // Reboot. Its ToString gives the step, the count of steps and the percentage.
                MessageNotify installed = messages[messages.Length - 2];
                Assert.Equal("Install 3/3 100%", installed.ToString());
                Assert.Equal(MessageNotify.StatusEnum.Completed, lastMessages.Last().Status);
            }
        }

        [Fact]
        public void AMissingFileFailsTheUpload()
        {
            using (IFirmwareUpdater updater = FirmwareUpdaterFactory.Create("127.0.0.6", CLIENT_ID))
            {
                var (messages, errors) = Update(updater, Path.Combine(TestProcess.NewFolder(), "missing.bin"));

                // A missing file gives exactly one UploadFailed error, after a single Upload
                // message and with no install or reboot messages.
                Assert.Equal(ErrorNotify.ErrorCodes.UploadFailed, Assert.Single(errors).Code);
                Assert.Equal(MessageNotify.StatusEnum.Upload, Assert.Single(messages).Status);
            }
        }

        [Fact]
        public void AnUpdateWhileOneRunsIsRefusedAsBusy()
        {
            string file = Path.Combine(TestProcess.NewFolder(), "multihub_1_0_26.bin");
            File.WriteAllText(file, "firmware");

            using (IFirmwareUpdater updater = FirmwareUpdaterFactory.Create("127.0.0.7", CLIENT_ID))
            {
                var (messages, errors) = Update(updater, file, twice: true);

                // The second Update, started while the first runs, raises exactly one Busy error,
                // and the first still runs through to Reboot.
                Assert.Equal(ErrorNotify.ErrorCodes.Busy, Assert.Single(errors).Code);
                Assert.Equal(MessageNotify.StatusEnum.Reboot, messages.Last().Status);
            }
        }
    }
}

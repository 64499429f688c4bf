/*
 * Checks that the firmware-update base routes BeginFirmwareUpdate/EndFirmwareUpdate and
 * BeginCancelFirmwareUpdate/EndCancelFirmwareUpdate to the driver's overrides, passing the file
 * name through. It also checks that OnProgress raises the Progress event with the driver as
 * sender.
 */
using Brimeto.Ssi.DriverCommon.Interfaces;
using Brimeto.Ssi.Interfaces.FirmwareUpdate;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class FirmwareUpdateTests
    {
        private class FirmwareDriver : SsiFirmwareUpdateBaseBeta
        {
            public string UpdatedFile;
            public bool Cancelled;

            public override void FirmwareUpdate(string firmwareFile)
            {
                UpdatedFile = firmwareFile;
                OnProgress(new ProgressEventArgs());
            }

            public override void CancelFirmwareUpdate() { Cancelled = true; }
        }

        [Fact]
        public void UpdateAndCancelReachTheDriverAndProgressIsRaised()
        {
            var driver = new FirmwareDriver();
            object sender = null;
            ProgressEventArgs progress = null;
            driver.Progress += (s, e) => { sender = s; progress = e; };

            driver.EndFirmwareUpdate(driver.BeginFirmwareUpdate("fw-2.1.bin", null));
            driver.EndCancelFirmwareUpdate(driver.BeginCancelFirmwareUpdate(null));

            Assert.Equal("fw-2.1.bin", driver.UpdatedFile);
            Assert.True(driver.Cancelled);
            // By the time End returns, the handler must already have run with the driver itself as
            // sender.
            Assert.Same(driver, sender);
            Assert.NotNull(progress);
        }
    }
}

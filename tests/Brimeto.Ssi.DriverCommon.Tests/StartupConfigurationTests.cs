/*
 * Checks a minimal startup-configuration driver through the base class's Begin/End pairs. The
 * driver keeps the mode in one field that SetStartupMode writes and GetStartupMode reads, and it
 * lists only Normal as supported.
 */
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.StartupConfiguration;
using Brimeto.Ssi.Interfaces.StartupConfiguration;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class StartupConfigurationTests
    {
        private class StartupDriver : SsiStartupConfigurationBase
        {
            private StartupMode _mode = StartupMode.Normal;

            public override IEnumerable<StartupMode> ListSupportedStartupModes() { return new[] { StartupMode.Normal }; }
            public override StartupMode GetStartupMode() { return _mode; }
            public override void SetStartupMode(StartupMode startupMode) { _mode = startupMode; }
        }

        [Fact]
        public void StartupModeIsSetAndReadThroughTheAsyncPairs()
        {
            var driver = new StartupDriver();

            // Standby is set and read back even though only Normal is listed, so the test expects
            // the set pair not to filter by IsSupported.
            driver.EndSetStartupMode(driver.BeginSetStartupMode(StartupMode.Standby, null));

            Assert.Equal(StartupMode.Standby, driver.EndGetStartupMode(driver.BeginGetStartupMode(null)));
            Assert.True(driver.IsSupported(StartupMode.Normal));
            Assert.False(driver.IsSupported(StartupMode.Standby));
        }
    }
}

/*
 * Tests the Wi-Fi configuration base class and the four parameter types. The driver keeps the last
 * WifiSettings it was given and returns that reference. CreateWifiParameter ignores the requested
 * type and always builds a channel parameter. The second test checks that each parameter reports
 * its shared WifiParameterType and answers IsSupported from the list it was built with.
 */
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.WifiConfiguration;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.WifiConfiguration;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class WifiConfigurationTests
    {
        private class WifiDriver : SsiWifiConfigurationBase
        {
            private WifiSettings _settings;

            public override IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes() { return new[] { WifiParameterType.Channel }; }

            public override IWifiParameter CreateWifiParameter(WifiParameterType parameterType)
            {
                // Channels 1 and 6 are allowed, with 6 as the current value and no restrictions;
                // the test reads Channel6 back.
                return new WifiParameterChannel(new[] { Channel.Channel1, Channel.Channel6 }, Channel.Channel6, new ChannelRestriction[0]);
            }

            public override void SetWifiSettings(WifiSettings settings) { _settings = settings; }
            public override WifiSettings GetWifiSettings() { return _settings; }
        }

        [Fact]
        public void ParametersAreCreatedAndSettingsSetAndReadThroughTheAsyncPairs()
        {
            var driver = new WifiDriver();
            var settings = new WifiSettings();

            IWifiParameterChannel channel = driver.CreateWifiParameter(WifiParameterType.Channel);
            driver.EndSetWifiSettings(driver.BeginSetWifiSettings(settings, null));

            Assert.Equal(Channel.Channel6, channel.Channel);
            // Same shows that the get pair hands back the stored instance rather than a copy.
            Assert.Same(settings, driver.EndGetWifiSettings(driver.BeginGetWifiSettings(null)));
            Assert.True(driver.IsSupported(WifiParameterType.Channel));
            Assert.False(driver.IsSupported(WifiParameterType.SSID));
            // InterfaceType comes from the base class, since the driver never sets it.
            Assert.Equal(InterfaceType.WifiConfiguration, driver.InterfaceType);
        }

        [Fact]
        public void ParametersReportTheirTypeAndWhatTheySupport()
        {
            var channel = new WifiParameterChannel(new[] { Channel.Channel1 }, Channel.Channel1, new ChannelRestriction[0]);
            var encryption = new WifiParameterEncryption(new[] { EncryptionType.Wpa2 }, EncryptionType.Wpa2, "secret", false);
            var restrictions = new WifiParameterRestrictions(new[] { CountryCode.DE }, CountryCode.DE, true, false, false);
            var ssid = new WifiParameterSSID("Rover");

            // Same, not Equal: each parameter's Type is compared by reference to the shared static
            // instance.
            Assert.Same(WifiParameterType.Channel, channel.Type);
            Assert.Same(WifiParameterType.Encryption, encryption.Type);
            Assert.Same(WifiParameterType.Restrictions, restrictions.Type);
            Assert.Same(WifiParameterType.SSID, ssid.Type);
            Assert.True(channel.IsSupported(Channel.Channel1));
            // Channel6 is rejected because this parameter lists Channel1 only, unlike the one the
            // driver creates.
            Assert.False(channel.IsSupported(Channel.Channel6));
            Assert.True(encryption.IsSupported(EncryptionType.Wpa2));
            Assert.False(encryption.IsSupported(EncryptionType.None));
            Assert.True(restrictions.IsSupported(CountryCode.DE));
            Assert.False(restrictions.IsSupported(CountryCode.US));
            Assert.Equal("Rover", ssid.SSID);
        }
    }
}

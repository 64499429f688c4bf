/*
 * Checks the two channel helpers that convert between channel numbers and channel enum values:
 * HaLow uses unsigned numbers and wifi uses int numbers. Each test maps single values and arrays
 * both ways and expects ArgumentOutOfRangeException for a number that has no channel. It also
 * expects All() to equal the band lists joined in order.
 */
using System;
using System.Linq;
using Brimeto.Ssi.Interfaces.WifiConfiguration;
using Xunit;
using HaLow = Brimeto.Ssi.DriverCommon.Interfaces.HaLowConfiguration.ChannelHelper;
using HaLowChannel = Brimeto.Ssi.Interfaces.HaLowConfiguration.Channel;
using Wifi = Brimeto.Ssi.DriverCommon.Interfaces.WifiConfiguration.ChannelHelper;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class ChannelHelperTests
    {
        [Fact]
        public void HaLowChannelsMapBothWaysAndListByBandwidth()
        {
            Assert.Equal(HaLowChannel.Channel101, HaLow.Map(101u));
            Assert.Equal(208u, HaLow.Map(HaLowChannel.Channel208));
            Assert.Equal(new[] { HaLowChannel.Channel115, HaLowChannel.Channel201 }, HaLow.Map(new[] { 115u, 201u }));
            // 116 falls between the listed channels 115 and 201, so Map is expected to throw
            // rather than pick a nearby channel.
            Assert.Throws<ArgumentOutOfRangeException>(() => HaLow.Map(116u));
            Assert.Equal(HaLow.Bandwidth1MHz().Concat(HaLow.BandWidth2MHz()), HaLow.All());
            Assert.Equal(15, HaLow.Bandwidth1MHz().Count());
            Assert.Equal(8, HaLow.BandWidth2MHz().Count());
            // Mapping All() to numbers and back must give the same sequence in the same order, so
            // no two HaLow channels may share a number.
            Assert.Equal(HaLow.All(), HaLow.Map(HaLow.All().Select(HaLow.Map)));
        }

        [Fact]
        public void WifiChannelsMapBothWaysAndListByBand()
        {
            Assert.Equal(Channel.Channel1, Wifi.Map(1));
            Assert.Equal(Channel.Channel165, Wifi.Map(165));
            Assert.Equal(165, Wifi.Map(Channel.Channel165));
            Assert.Equal(new[] { Channel.Channel11, Channel.Channel40 }, Wifi.Map(new[] { 11, 40 }));
            // The 2.4 GHz list stops at 11 and the 5 GHz list starts at 40, so 12 has no channel
            // and Map throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => Wifi.Map(12));
            Assert.Equal(Wifi.TwoPointFourGhz().Concat(Wifi.FiveGhz()), Wifi.All());
            Assert.Equal(11, Wifi.TwoPointFourGhz().Count());
            // The 5 GHz count is 7 channels from 40 to 64, 11 from 100 to 140 and 5 from 149 to
            // 165, which makes 23. With the 11 channels at 2.4 GHz that is all 34 Channel values.
            Assert.Equal(23, Wifi.FiveGhz().Count());
            Assert.Equal(Wifi.All(), Wifi.Map(Wifi.All().Select(Wifi.Map)));
        }
    }
}

/*
 * Converts between the Channel enum and plain Wi-Fi channel numbers, and lists the channels by
 * band. The enum-to-int direction parses the member name, while the int-to-enum direction uses an
 * explicit switch that throws for numbers outside the listed set. All concatenates the 2.4 GHz
 * channels (1–11) and the 5 GHz channels (40–165) into one list, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChannelEnum = Brimeto.Ssi.Interfaces.WifiConfiguration.Channel;

namespace Brimeto.Ssi.DriverCommon.Interfaces.WifiConfiguration
{
    public static class ChannelHelper
    {
        public static int Map(ChannelEnum channel)
        {
            // Relies on each member name being "Channel" followed by its number: Channel44 becomes
            // "44" and then 44. A member not following that pattern makes int.Parse throw
            // FormatException.
            return int.Parse(channel.ToString().Replace("Channel", ""));
        }

        public static ChannelEnum Map(int channel)
        {
            // Only 1–11 and the listed 5 GHz numbers map to a member; numbers such as 12, 36 or
            // 144 fall through to the exception, so a new enum member also needs a case here.
            switch(channel)
            {
                case 1:
                    return ChannelEnum.Channel1;
                case 2:
                    return ChannelEnum.Channel2;
                case 3:
                    return ChannelEnum.Channel3;
                case 4:
                    return ChannelEnum.Channel4;
                case 5:
                    return ChannelEnum.Channel5;
                case 6:
                    return ChannelEnum.Channel6;
                case 7:
                    return ChannelEnum.Channel7;
                case 8:
                    return ChannelEnum.Channel8;
                case 9:
                    return ChannelEnum.Channel9;
                case 10:
                    return ChannelEnum.Channel10;
                case 11:
                    return ChannelEnum.Channel11;
                case 40:
                    return ChannelEnum.Channel40;
                case 44:
                    return ChannelEnum.Channel44;
                case 48:
                    return ChannelEnum.Channel48;
                case 52:
                    return ChannelEnum.Channel52;
                case 56:
                    return ChannelEnum.Channel56;
                case 60:
                    return ChannelEnum.Channel60;
                case 64:
                    return ChannelEnum.Channel64;
                case 100:
                    return ChannelEnum.Channel100;
                case 104:
                    return ChannelEnum.Channel104;
                case 108:
                    return ChannelEnum.Channel108;
                case 112:
                    return ChannelEnum.Channel112;
                case 116:
                    return ChannelEnum.Channel116;
                case 120:
                    return ChannelEnum.Channel120;
                case 124:
                    return ChannelEnum.Channel124;
                case 128:
                    return ChannelEnum.Channel128;
                case 132:
                    return ChannelEnum.Channel132;
                case 136:
                    return ChannelEnum.Channel136;
                case 140:
                    return ChannelEnum.Channel140;
                case 149:
                    return ChannelEnum.Channel149;
                case 153:
                    return ChannelEnum.Channel153;
                case 157:
                    return ChannelEnum.Channel157;
                case 161:
                    return ChannelEnum.Channel161;
                case 165:
                    return ChannelEnum.Channel165;
            }

            // Reached for any number without a case, including 0 and negatives.
            throw new ArgumentOutOfRangeException("channel");
        }
            
        public static IEnumerable<ChannelEnum> Map(IEnumerable<int> channelRangeChannels)
        {
            // Lazy: Select runs only when the result is enumerated, so an unsupported number
            // throws during iteration, not when this method returns.
            return channelRangeChannels.Select(Map);
        }

        public static IEnumerable<ChannelEnum> All()
        {
            // Both iterator blocks are copied into a List, so callers get a fixed collection of 34
            // channels: 11 from 2.4 GHz followed by 23 from 5 GHz.
            var ret = new List<ChannelEnum>();
            ret.AddRange(TwoPointFourGhz());
            ret.AddRange(FiveGhz());
            return ret;
        }

        public static IEnumerable<ChannelEnum> TwoPointFourGhz()
        {
            // Iterator block: the sequence is produced afresh on each enumeration, in ascending
            // channel order.
            yield return ChannelEnum.Channel1;
            yield return ChannelEnum.Channel2;
            yield return ChannelEnum.Channel3;
            yield return ChannelEnum.Channel4;
            yield return ChannelEnum.Channel5;
            yield return ChannelEnum.Channel6;
            yield return ChannelEnum.Channel7;
            yield return ChannelEnum.Channel8;
            yield return ChannelEnum.Channel9;
            yield return ChannelEnum.Channel10;
            yield return ChannelEnum.Channel11;
        }

        public static IEnumerable<ChannelEnum> FiveGhz()
        {
            // Lists exactly the 5 GHz numbers that have cases in Map(int), so each channel
            // returned here round-trips through both Map overloads.
            yield return ChannelEnum.Channel40;
            yield return ChannelEnum.Channel44;
            yield return ChannelEnum.Channel48;
            yield return ChannelEnum.Channel52;
            yield return ChannelEnum.Channel56;
            yield return ChannelEnum.Channel60;
            yield return ChannelEnum.Channel64;
            yield return ChannelEnum.Channel100;
            yield return ChannelEnum.Channel104;
            yield return ChannelEnum.Channel108;
            yield return ChannelEnum.Channel112;
            yield return ChannelEnum.Channel116;
            yield return ChannelEnum.Channel120;
            yield return ChannelEnum.Channel124;
            yield return ChannelEnum.Channel128;
            yield return ChannelEnum.Channel132;
            yield return ChannelEnum.Channel136;
            yield return ChannelEnum.Channel140;
            yield return ChannelEnum.Channel149;
            yield return ChannelEnum.Channel153;
            yield return ChannelEnum.Channel157;
            yield return ChannelEnum.Channel161;
            yield return ChannelEnum.Channel165;
        }

    }
}

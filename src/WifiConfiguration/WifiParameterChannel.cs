using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace Brimeto.Ssi.DriverCommon.Interfaces.WifiConfiguration
{
    /// <summary>
    ///     Implementation of IWifiParameterChannel.
    /// </summary>
    public class WifiParameterChannel : IWifiParameterChannel
    {
        /// <summary>
        /// The sequence is kept by reference and not copied. A lazy sequence is enumerated again on
        /// every ListSupportedChannels or IsSupported call. If it is null, IsSupported throws
        /// ArgumentNullException.
        /// </summary>
        private readonly IEnumerable<Channel> _supportedChannels;

        /// <summary>
        /// Values are stored as given. The channel is not checked against supportedChannels here or
        /// in the Channel setter.
        /// </summary>
        public WifiParameterChannel(IEnumerable<Channel> supportedChannels, Channel channel, IEnumerable<ChannelRestriction> restrictions)
        {
            _supportedChannels = supportedChannels;
            Channel = channel;
            ChannelRestrictions = restrictions;
        }

        /// <summary>
        ///     Parameter type.
        /// </summary>
        public WifiParameterType Type
        {
            get { return WifiParameterType.Channel; }
        }

        /// <summary>
        ///     List of supported channels.
        /// </summary>
        /// <returns>Collection of supported channels.</returns>
        public IEnumerable<Channel> ListSupportedChannels()
        {
            return _supportedChannels;
        }

        /// <summary>
        ///     Checks if a channel is supported by the device.
        /// </summary>
        /// <returns>True if the channel is supported, false otherwise.</returns>
        public bool IsSupported(Channel channel)
        {
            return ListSupportedChannels().Contains(channel);
        }

        /// <summary>
        ///     Current channel.
        /// </summary>
        public Channel Channel { get; set; }

        /// <summary>
        ///     Channel restrictions.
        /// </summary>
        public IEnumerable<ChannelRestriction> ChannelRestrictions { get; set; }
    }
}

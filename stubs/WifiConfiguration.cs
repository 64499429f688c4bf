// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.

namespace Brimeto.Ssi.Interfaces.WifiConfiguration
{
    /// <summary>Gets and sets the wifi settings.</summary>
    public interface ISsiWifiConfiguration
    {
    }

    /// <summary>A wifi parameter.</summary>
    public interface IWifiParameter
    {
    }

    /// <summary>The wifi channel parameter.</summary>
    public interface IWifiParameterChannel : IWifiParameter
    {
        /// <summary>Gets the channel.</summary>
        Channel Channel { get; }
    }

    /// <summary>The wifi encryption parameter.</summary>
    public interface IWifiParameterEncryption : IWifiParameter
    {
    }

    /// <summary>The wifi restrictions parameter.</summary>
    public interface IWifiParameterRestrictions : IWifiParameter
    {
    }

    /// <summary>The wifi SSID parameter.</summary>
    public interface IWifiParameterSSID : IWifiParameter
    {
    }

    /// <summary>The key of a wifi parameter; each key is a single instance.</summary>
    public class WifiParameterType
    {
        /// <summary>The key of <see cref="IWifiParameterChannel"/>.</summary>
        public static readonly WifiParameterType<IWifiParameterChannel> Channel = new WifiParameterType<IWifiParameterChannel>();

        /// <summary>The key of <see cref="IWifiParameterEncryption"/>.</summary>
        public static readonly WifiParameterType<IWifiParameterEncryption> Encryption = new WifiParameterType<IWifiParameterEncryption>();

        /// <summary>The key of <see cref="IWifiParameterRestrictions"/>.</summary>
        public static readonly WifiParameterType<IWifiParameterRestrictions> Restrictions = new WifiParameterType<IWifiParameterRestrictions>();

        /// <summary>The key of <see cref="IWifiParameterSSID"/>.</summary>
        public static readonly WifiParameterType<IWifiParameterSSID> SSID = new WifiParameterType<IWifiParameterSSID>();

        internal WifiParameterType()
        {
        }
    }

    /// <summary>The key of a wifi parameter of the type <typeparamref name="T"/>.</summary>
    public sealed class WifiParameterType<T> : WifiParameterType where T : IWifiParameter
    {
        internal WifiParameterType()
        {
        }
    }

    /// <summary>The wifi channels.</summary>
    public enum Channel
    {
        Channel1,
        Channel2,
        Channel3,
        Channel4,
        Channel5,
        Channel6,
        Channel7,
        Channel8,
        Channel9,
        Channel10,
        Channel11,
        Channel40,
        Channel44,
        Channel48,
        Channel52,
        Channel56,
        Channel60,
        Channel64,
        Channel100,
        Channel104,
        Channel108,
        Channel112,
        Channel116,
        Channel120,
        Channel124,
        Channel128,
        Channel132,
        Channel136,
        Channel140,
        Channel149,
        Channel153,
        Channel157,
        Channel161,
        Channel165
    }

    /// <summary>The restrictions of a wifi channel.</summary>
    public enum ChannelRestriction
    {
    }

    /// <summary>The types of wifi encryption.</summary>
    public enum EncryptionType
    {
        None,
        Wpa2
    }

    /// <summary>The countries whose wifi rules apply.</summary>
    public enum CountryCode
    {
        US,
        DE
    }

    /// <summary>The wifi settings of the sensor.</summary>
    public class WifiSettings
    {
    }
}

/*
 * Holds a settable network name as a Wi-Fi parameter whose Type is always SSID; the constructor
 * stores the given string without checking it.
 */
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace Brimeto.Ssi.DriverCommon.Interfaces.WifiConfiguration
{
    public class WifiParameterSSID : IWifiParameterSSID
    {
        public WifiParameterSSID(string ssid)
        {
            SSID = ssid;
        }

        /// <summary>
        ///     Parameter type.
        /// </summary>
        public WifiParameterType Type
        {
            get { return WifiParameterType.SSID; }
        }

        public string SSID { get; set; }
    }
}

using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace Brimeto.Ssi.DriverCommon.Interfaces.WifiConfiguration
{
    /// <summary>
    ///     Implementation of IWifiParameterRestrictions.
    /// </summary>
    public class WifiParameterRestrictions : IWifiParameterRestrictions
    {
        /// <summary>
        /// Values are stored as given. countryCode is not checked against supportedCountryCodes,
        /// and the flags are independent of each other.
        /// </summary>
        public WifiParameterRestrictions(IEnumerable<CountryCode> supportedCountryCodes, CountryCode countryCode,
            bool indoorOnly, bool useDfs60s, bool useDfs600s)
        {
            CountryCode = countryCode;
            SupportedCountryCodes = supportedCountryCodes;
            IndoorOnly = indoorOnly;
            UseDFS60s = useDfs60s;
            UseDFS600s = useDfs600s;
        }

        /// <summary>
        ///     Parameter type.
        /// </summary>
        public WifiParameterType Type
        {
            get { return WifiParameterType.Restrictions; }
        }

        /// <summary>
        ///     List of supported <see cref="CountryCode"/>s.
        /// </summary>
        /// <returns>List of supported <see cref="CountryCode"/>s.</returns>
        private IEnumerable<CountryCode> SupportedCountryCodes { get; set; }

        /// <summary>
        /// Returns the same sequence the constructor received, not a copy.
        /// </summary>
        public IEnumerable<CountryCode> ListSupportedCountryCode()
        {
            return SupportedCountryCodes;
        }

        /// <summary>
        ///     Check if a <see cref="CountryCode"/> is supported by the device.
        /// </summary>
        /// <param name="region">Identifier for the <see cref="CountryCode"/> to be checked.</param>
        /// <returns>True if the <see cref="CountryCode"/> is supported, false otherwise.</returns>
        public bool IsSupported(CountryCode region)
        {
            // A null supported list makes Contains throw ArgumentNullException. A lazy list is
            // enumerated again on every call.
            return SupportedCountryCodes.Contains(region);
        }

        /// <summary>
        ///     Current <see cref="CountryCode"/> setting.
        /// </summary>
        public CountryCode CountryCode { get; set; }

        /// <summary>
        ///     Restrict transmitter to use DFS 60s one if true.
        /// </summary>
        public bool UseDFS60s { get; set; }
        /// <summary>
        ///     Restrict transmitter to use DFS 600s one if true.
        /// </summary>
        public bool UseDFS600s { get; set; }
        /// <summary>
        ///     Restrict transmitter to use indoor only one if true.
        /// </summary>
        public bool IndoorOnly { get; set; }
    }
}

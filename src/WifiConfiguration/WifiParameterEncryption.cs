using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace Brimeto.Ssi.DriverCommon.Interfaces.WifiConfiguration
{
    /// <summary>
    ///     Implementation of IWifiParameterEncryption.
    /// </summary>
    public class WifiParameterEncryption : IWifiParameterEncryption
    {
        /// <summary>
        /// The sequence is kept by reference and enumerated again on each IsSupported call. If it
        /// is null, IsSupported throws ArgumentNullException.
        /// </summary>
        private readonly IEnumerable<EncryptionType> _supportedEncryptionTypes;

        /// <summary>
        /// Values are stored as given, without checking encryption against the supported list.
        /// IsFactoryKey can be set only here, while Key stays settable, so assigning a new Key
        /// leaves IsFactoryKey unchanged.
        /// </summary>
        public WifiParameterEncryption(IEnumerable<EncryptionType> supportedEncryptionTypes, EncryptionType encryption, string key, bool isFactoryKey)
        {
            _supportedEncryptionTypes = supportedEncryptionTypes;
            Encryption = encryption;
            Key = key;
            IsFactoryKey = isFactoryKey;

        }

        /// <summary>
        ///     Parameter type.
        /// </summary>
        public WifiParameterType Type
        {
            get { return WifiParameterType.Encryption; }
        }

        /// <summary>
        ///     List of supported encryptions.
        /// </summary>
        /// <returns>Collection of supported encryptions.</returns>
        public IEnumerable<EncryptionType> ListSupportedEncryptions()
        {
            return _supportedEncryptionTypes;
        }

        /// <summary>
        ///     Check if an encryption is supported by the device.
        /// </summary>
        /// <param name="encryption">Encryption type to be checked.</param>
        /// <returns>True if the <see cref="EncryptionType"/> is supported, false otherwise.</returns>
        public bool IsSupported(EncryptionType encryption)
        {
            return _supportedEncryptionTypes.Contains(encryption);
        }

        /// <summary>
        ///     Current encryption type.
        /// </summary>
        public EncryptionType Encryption { get; set; }

        /// <summary>
        ///     Encryption key.
        ///     Can be a default key (if <see cref="IsFactoryKey"/> is true) or a custom one..
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        ///     Is the key a default or a custom one?
        /// </summary>
        public bool IsFactoryKey { get; private set; }
    }
}

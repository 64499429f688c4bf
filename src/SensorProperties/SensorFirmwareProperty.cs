using Brimeto.Ssi.Interfaces.SensorProperties;

namespace Brimeto.Ssi.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Sensor property Firmware
    /// </summary>
    public class SensorFirmwareProperty : ISensorFirmwareProperty
    {
        #region Implementation of ISensorProperty<string>

        /// <summary>
        /// Gets the value for the sensor information
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets the sensor property type.
        /// set to <see cref="SensorPropertyType"/>.Firmware
        /// </summary>
        public SensorPropertyType SensorPropertyType
        {
            // The tag is fixed for the class. A tag-based lookup throws if Properties holds two
            // entries that both return Firmware.
            get { return SensorPropertyType.Firmware; }
        }

        #endregion
    }
}

using Brimeto.Ssi.Interfaces.SensorProperties;

namespace Brimeto.Ssi.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Sensor property FirmwareUpdateRecommended
    /// </summary>
    public class FirmwareUpdateRecommendedProperty : IFirmwareUpdateRecommendedProperty
    {
        #region Implementation of ISensorProperty<bool>

        /// <summary>
        /// Gets the value for the sensor information
        /// </summary>
        public bool Value { get; set; }

        /// <summary>
        /// Gets the sensor property type.
        /// set to <see cref="SensorPropertyType"/>.FirmwareUpdateRecommended
        /// </summary>
        public SensorPropertyType SensorPropertyType
        {
            // The type is fixed per class. SsiSensorPropertiesBase looks properties up by this
            // value, so two entries reporting FirmwareUpdateRecommended make that lookup throw.
            get { return SensorPropertyType.FirmwareUpdateRecommended; }
        }

        #endregion
    }
}

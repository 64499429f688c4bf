using System;
using Brimeto.Ssi.Interfaces.SensorProperties;

namespace Brimeto.Ssi.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Sensor property FirmwareWarrantyDate
    /// </summary>
    public class SensorFirmwareWarrantyDateProperty : ISensorFirmwareWarrantyDateProperty
    {
        #region Implementation of ISensorProperty<DateTime>

        /// <summary>
        /// Gets the value for the sensor information
        /// </summary>
        public DateTime Value { get; set; }

        /// <summary>
        /// Gets the sensor property type.
        /// set to <see cref="SensorPropertyType"/>.FirmwareWarrantyDate
        /// </summary>
        public SensorPropertyType SensorPropertyType
        {
            // This is a constant tag, not stored state. SsiSensorPropertiesBase matches on it, and
            // two list entries returning FirmwareWarrantyDate make its SingleOrDefault throw.
            get { return SensorPropertyType.FirmwareWarrantyDate; }
        }

        #endregion
    }
}

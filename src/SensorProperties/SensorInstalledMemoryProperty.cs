using Brimeto.Ssi.Interfaces.SensorProperties;

namespace Brimeto.Ssi.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Sensor property InstalledMemory
    /// </summary>
    public class SensorInstalledMemoryProperty : ISensorInstalledMemoryProperty
    {
        #region Implementation of ISensorProperty<long>

        /// <summary>
        /// Gets the value for the sensor information
        /// </summary>
        public long Value { get; set; }

        /// <summary>
        /// Gets the sensor property type.
        /// set to <see cref="SensorPropertyType"/>.InstalledMemory
        /// </summary>
        public SensorPropertyType SensorPropertyType
        {
            // The tag is fixed per class. Tag-based lookups throw when more than one property in
            // the list reports InstalledMemory.
            get { return SensorPropertyType.InstalledMemory; }
        }

        #endregion
    }
}

using Brimeto.Ssi.Interfaces.SensorProperties;

namespace Brimeto.Ssi.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Sensor property SerialNumber
    /// </summary>
    public class SensorSerialNumberProperty : ISensorSerialNumberProperty
    {
        #region Implementation of ISensorProperty<string>

        /// <summary>
        /// Gets the value for the sensor information
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets the sensor property type.
        /// set to <see cref="SensorPropertyType"/>.SerialNumber
        /// </summary>
        public SensorPropertyType SensorPropertyType
        {
            // This constant tag is what lookups match on. Two entries returning SerialNumber in
            // one list make SingleOrDefault throw.
            get { return SensorPropertyType.SerialNumber; }
        }

        #endregion
    }
}

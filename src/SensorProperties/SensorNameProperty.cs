using Brimeto.Ssi.Interfaces.SensorProperties;

namespace Brimeto.Ssi.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Sensor property Name
    /// </summary>
    public class SensorNameProperty : ISensorNameProperty
    {
        #region Implementation of ISensorProperty<string>

        /// <summary>
        /// Gets the value for the sensor information
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets the sensor property type.
        /// set to <see cref="SensorPropertyType"/>.Name
        /// </summary>
        public SensorPropertyType SensorPropertyType
        {
            // The tag is fixed for the class. A tag-based lookup throws if two list entries both
            // report Name.
            get { return SensorPropertyType.Name; }
        }

        #endregion
    }
}

// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.
using System;

namespace Brimeto.Ssi.Interfaces.SensorProperties
{
    /// <summary>Gives the properties of the sensor.</summary>
    public interface ISsiSensorProperties
    {
    }

    /// <summary>A property of the sensor.</summary>
    public interface ISensorProperty
    {
        /// <summary>Gets the key of the property.</summary>
        SensorPropertyType SensorPropertyType { get; }
    }

    /// <summary>A property of the sensor with its value.</summary>
    public interface ISensorProperty<T> : ISensorProperty
    {
        /// <summary>Gets the value of the property.</summary>
        T Value { get; }
    }

    /// <summary>The sensor's name.</summary>
    public interface ISensorNameProperty : ISensorProperty<string>
    {
    }

    /// <summary>The sensor's model.</summary>
    public interface ISensorModelProperty : ISensorProperty<string>
    {
    }

    /// <summary>The sensor's serial number.</summary>
    public interface ISensorSerialNumberProperty : ISensorProperty<string>
    {
    }

    /// <summary>The sensor's firmware.</summary>
    public interface ISensorFirmwareProperty : ISensorProperty<string>
    {
    }

    /// <summary>The sensor's installed memory.</summary>
    public interface ISensorInstalledMemoryProperty : ISensorProperty<long>
    {
    }

    /// <summary>The date the sensor's firmware expires.</summary>
    public interface ISensorFirmwareExpireDateProperty : ISensorProperty<DateTime>
    {
    }

    /// <summary>The date the sensor's firmware warranty ends.</summary>
    public interface ISensorFirmwareWarrantyDateProperty : ISensorProperty<DateTime>
    {
    }

    /// <summary>Whether a firmware update is recommended.</summary>
    public interface IFirmwareUpdateRecommendedProperty : ISensorProperty<bool>
    {
    }

    /// <summary>The key of a sensor property; each key is a single instance.</summary>
    public class SensorPropertyType
    {
        /// <summary>The key of <see cref="ISensorNameProperty"/>.</summary>
        public static readonly SensorPropertyType<ISensorNameProperty> Name = new SensorPropertyType<ISensorNameProperty>();

        /// <summary>The key of <see cref="ISensorModelProperty"/>.</summary>
        public static readonly SensorPropertyType<ISensorModelProperty> Model = new SensorPropertyType<ISensorModelProperty>();

        /// <summary>The key of <see cref="ISensorSerialNumberProperty"/>.</summary>
        public static readonly SensorPropertyType<ISensorSerialNumberProperty> SerialNumber = new SensorPropertyType<ISensorSerialNumberProperty>();

        /// <summary>The key of <see cref="ISensorFirmwareProperty"/>.</summary>
        public static readonly SensorPropertyType<ISensorFirmwareProperty> Firmware = new SensorPropertyType<ISensorFirmwareProperty>();

        /// <summary>The key of <see cref="ISensorInstalledMemoryProperty"/>.</summary>
        public static readonly SensorPropertyType<ISensorInstalledMemoryProperty> InstalledMemory = new SensorPropertyType<ISensorInstalledMemoryProperty>();

        /// <summary>The key of <see cref="ISensorFirmwareExpireDateProperty"/>.</summary>
        public static readonly SensorPropertyType<ISensorFirmwareExpireDateProperty> FirmwareExpireDate = new SensorPropertyType<ISensorFirmwareExpireDateProperty>();

        /// <summary>The key of <see cref="ISensorFirmwareWarrantyDateProperty"/>.</summary>
        public static readonly SensorPropertyType<ISensorFirmwareWarrantyDateProperty> FirmwareWarrantyDate = new SensorPropertyType<ISensorFirmwareWarrantyDateProperty>();

        /// <summary>The key of <see cref="IFirmwareUpdateRecommendedProperty"/>.</summary>
        public static readonly SensorPropertyType<IFirmwareUpdateRecommendedProperty> FirmwareUpdateRecommended = new SensorPropertyType<IFirmwareUpdateRecommendedProperty>();

        internal SensorPropertyType()
        {
        }
    }

    /// <summary>The key of a sensor property of the type <typeparamref name="T"/>.</summary>
    public sealed class SensorPropertyType<T> : SensorPropertyType where T : ISensorProperty
    {
        internal SensorPropertyType()
        {
        }
    }
}

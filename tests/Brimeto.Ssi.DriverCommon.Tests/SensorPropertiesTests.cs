/*
 * Checks lookup on the sensor-properties base, which searches the driver's Properties list. A
 * typed key, an interface type, an untyped key and the Begin/End pair must each return the same
 * listed object. Keys or types not in the list give null, and HasProperty gives false.
 */
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.SensorProperties;
using Brimeto.Ssi.Interfaces.SensorProperties;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class SensorPropertiesTests
    {
        private class PropertiesDriver : SsiSensorPropertiesBase
        {
            public readonly SensorNameProperty Name = new SensorNameProperty { Value = "S7" };
            public readonly SensorSerialNumberProperty SerialNumber = new SensorSerialNumberProperty { Value = "12345" };
            public readonly SensorInstalledMemoryProperty Memory = new SensorInstalledMemoryProperty { Value = 1L << 30 };

            protected override IEnumerable<ISensorProperty> Properties
            {
                // A new array is built on each read, but it holds the same three field objects, so
                // Assert.Same checks identity with the fields.
                get { return new ISensorProperty[] { Name, SerialNumber, Memory }; }
            }
        }

        [Fact]
        public void PropertiesByTypedKeyTypeAndUntypedKey()
        {
            var driver = new PropertiesDriver();

            // The typed key lets the result be assigned to ISensorNameProperty with no cast.
            ISensorNameProperty name = driver.GetProperty(SensorPropertyType.Name);
            Assert.Same(driver.Name, name);
            Assert.Equal("S7", name.Value);
            Assert.Same(driver.Memory, driver.GetProperty<ISensorInstalledMemoryProperty>());
            // Casting to the plain SensorPropertyType selects the untyped overload, which must
            // find the same object.
            Assert.Same(driver.SerialNumber, driver.GetProperty((SensorPropertyType)SensorPropertyType.SerialNumber));
            Assert.True(driver.HasProperty(SensorPropertyType.SerialNumber));
            Assert.Same(driver.Name, driver.EndGetProperty<ISensorNameProperty>(driver.BeginGetProperty<ISensorNameProperty>(null)));
        }

        [Fact]
        public void MissingPropertiesGiveNullAndFalse()
        {
            var driver = new PropertiesDriver();

            // Model, firmware, FirmwareExpireDate and FirmwareUpdateRecommended are not in
            // Properties, so every lookup form is expected to give null or false.
            Assert.Null(driver.GetProperty(SensorPropertyType.Model));
            Assert.Null(driver.GetProperty<ISensorFirmwareProperty>());
            Assert.Null(driver.GetProperty((SensorPropertyType)SensorPropertyType.FirmwareExpireDate));
            Assert.False(driver.HasProperty(SensorPropertyType.FirmwareUpdateRecommended));
        }
    }
}

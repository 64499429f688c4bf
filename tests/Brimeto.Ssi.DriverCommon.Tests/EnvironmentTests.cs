/*
 * Checks the pressure, temperature and ppm-correction base classes. Each small driver overrides
 * only its reading. The test expects the Begin/End pair to return that reading unchanged and each
 * base to report its own InterfaceType.
 */
using Brimeto.Ssi.DriverCommon.Interfaces;
using Brimeto.Ssi.Interfaces;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class EnvironmentTests
    {
        private class PressureDriver : SsiPressureBase
        {
            public override double GetPressure() { return 1013.25; }
        }

        private class TemperatureDriver : SsiTemperatureBase
        {
            public override double GetTemperature() { return 21.5; }
        }

        private class PpmDriver : SsiPpmCorrectionParameterBase
        {
            public override double CarrierWaveLength { get { return 0.658; } }
            public override double RefractiveIndex { get { return 1.000286; } }
        }

        [Fact]
        public void ReadingsComeThroughTheAsyncPairs()
        {
            var pressure = new PressureDriver();
            var temperature = new TemperatureDriver();
            var ppm = new PpmDriver();

            // Begin takes a null callback and End is called on its result straight away, so the
            // test relies on End returning the reading without any wait by the caller.
            Assert.Equal(1013.25, pressure.EndGetPressure(pressure.BeginGetPressure(null)));
            Assert.Equal(21.5, temperature.EndGetTemperature(temperature.BeginGetTemperature(null)));
            // The ppm values are plain properties, read directly with no Begin/End pair.
            Assert.Equal(0.658, ppm.CarrierWaveLength);
            Assert.Equal(1.000286, ppm.RefractiveIndex);
            Assert.Equal(InterfaceType.Pressure, pressure.InterfaceType);
            Assert.Equal(InterfaceType.Temperature, temperature.InterfaceType);
            Assert.Equal(InterfaceType.PpmCorrectionParameter, ppm.InterfaceType);
        }
    }
}

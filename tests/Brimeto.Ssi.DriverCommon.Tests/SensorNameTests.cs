/*
 * Checks the sensor-name base's Begin/End pairs. A set followed by a get returns the name, and the
 * callback receives an IAsyncResult that carries the caller's state. End rethrows the exception
 * that the driver method threw.
 */
using System;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class SensorNameTests
    {
        private class NameDriver : SsiSensorNameBase
        {
            private string _name = "";

            public override void SetSensorName(string sensorName)
            {
                // Throws with a parameter name so that the second test can check that End delivers
                // this very exception type and ParamName.
                if (sensorName == string.Empty)
                    throw new ArgumentException("Name must not be empty", "sensorName");
                _name = sensorName;
            }

            public override string GetSensorName()
            {
                return _name;
            }
        }

        [Fact]
        public void SetThenGetThroughAsyncPairs()
        {
            var driver = new NameDriver();
            driver.EndSetSensorName(driver.BeginSetSensorName("Rover 7", null));

            // The callback may run later or on another thread, so the test waits on an event with
            // a ten-second limit before reading stateSeen.
            var callbackSaw = new ManualResetEventSlim();
            object stateSeen = null;
            var state = new object();
            var result = driver.BeginGetSensorName(r =>
            {
                stateSeen = r.AsyncState;
                callbackSaw.Set();
            }, state);

            // End is called before waiting for the callback and must still give the name.
            Assert.Equal("Rover 7", driver.EndGetSensorName(result));
            Assert.Same(state, result.AsyncState);
            Assert.True(callbackSaw.Wait(TimeSpan.FromSeconds(10)));
            Assert.Same(state, stateSeen);
            Assert.Equal("Rover 7", driver.GetSensorName());
        }

        [Fact]
        public void EndRethrowsTheDriversOwnException()
        {
            var driver = new NameDriver();
            // Assert.Throws requires the exact type, so End must rethrow the ArgumentException
            // itself and not wrap it in another exception type.
            var thrown = Assert.Throws<ArgumentException>(() => driver.EndSetSensorName(driver.BeginSetSensorName("", null)));
            Assert.Equal("sensorName", thrown.ParamName);
        }
    }
}

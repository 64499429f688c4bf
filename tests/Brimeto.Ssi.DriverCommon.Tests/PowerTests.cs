/*
 * Checks the power base. GetPowerSources<T> and its Begin/End pair return only the sources of the
 * asked interface, and each source class reports its PowerSourceType. OnCurrentPowerSourceChanged
 * raises CurrentPowerSourceChanged with the passed sensor as sender, and the battery and
 * external-power constructors check name and level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.DriverCommon.Interfaces.Power;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Power;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class PowerTests
    {
        /// <summary>
        /// An empty sensor, used only as the event sender.
        /// </summary>
        private class Sensor : ISensor
        {
        }

        private class PowerDriver : SsiPowerBase
        {
            /// <summary>
            /// Three batteries come first and external power last; the test depends on this order
            /// through Take(3) and index 3.
            /// </summary>
            public readonly IPowerSource[] Sources =
            {
                new InternalBattery("Internal", 80, BatteryChargingState.Charging, BatteryState.Ok),
                new RadioBattery("Radio", 40, BatteryChargingState.Charging, BatteryState.Ok),
                new GnssBaseBattery("Base", 60, BatteryChargingState.Charging, BatteryState.Ok),
                new ExternalPower("Mains", ExternalPowerState.Connected)
            };

            public override IEnumerable<TPowerSource> GetPowerSources<TPowerSource>()
            {
                // OfType filters by runtime type. Asking for IBattery is expected to return the
                // three batteries in order, which leaves ExternalPower out.
                return Sources.OfType<TPowerSource>();
            }

            public void SwitchTo(ISensor sensor, IPowerSource source)
            {
                // The property is set before the event is raised, so CurrentPowerSource already
                // holds the new source when handlers run.
                CurrentPowerSource = source;
                OnCurrentPowerSourceChanged(sensor, new PowerSourceEventArgs());
            }
        }

        [Fact]
        public void PowerSourcesOfOneTypeAndTheChangeEvent()
        {
            var driver = new PowerDriver();
            var sensor = new Sensor();
            object sender = null;
            driver.CurrentPowerSourceChanged += (s, e) => sender = s;

            var batteries = driver.EndGetPowerSources<IBattery>(driver.BeginGetPowerSources<IBattery>(null));
            driver.SwitchTo(sensor, driver.Sources[3]);

            Assert.Equal(driver.Sources.Take(3), batteries);
            Assert.Equal(new[] { PowerSourceType.Battery, PowerSourceType.RadioBattery, PowerSourceType.GnssBaseBattery, PowerSourceType.ExternalBattery },
                driver.Sources.Select(s => s.PowerSourceType));
            // The sender is the sensor argument given to OnCurrentPowerSourceChanged, not the
            // driver.
            Assert.Same(sensor, sender);
            Assert.Same(driver.Sources[3], driver.CurrentPowerSource);
        }

        [Fact]
        public void BatteryNameAndLevelAreChecked()
        {
            // A null name gives ArgumentNullException and an empty name ArgumentException. The
            // level must stay within 0..100: 101 and −1 are refused, while 100 is accepted and
            // kept.
            Assert.Throws<ArgumentNullException>(() => new InternalBattery(null, 50, BatteryChargingState.Charging, BatteryState.Ok));
            Assert.Throws<ArgumentException>(() => new InternalBattery("", 50, BatteryChargingState.Charging, BatteryState.Ok));
            Assert.Throws<ArgumentOutOfRangeException>(() => new RadioBattery("Radio", 101, BatteryChargingState.Charging, BatteryState.Ok));
            Assert.Throws<ArgumentOutOfRangeException>(() => new RadioBattery("Radio", -1, BatteryChargingState.Charging, BatteryState.Ok));
            Assert.Throws<ArgumentException>(() => new ExternalPower("", ExternalPowerState.Connected));
            Assert.Equal(100, new GnssBaseBattery("Base", 100, BatteryChargingState.Charging, BatteryState.Ok).Level);
        }
    }
}

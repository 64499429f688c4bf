/*
 * Tests the status-light base class and the StatusLightConfiguration value type. The driver stores
 * whatever enumerable it is given and hands the same reference back. It creates configurations at
 * brightness 100 and Off, allowing the Off and On states. The second test covers the copy
 * constructor and the argument checks on state and brightness.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.DriverCommon.Interfaces.StatusLight;
using Brimeto.Ssi.Interfaces.StatusLight;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class StatusLightTests
    {
        /// <summary>
        /// Shared list of allowed states; Blinking is left out so the tests can trigger the state
        /// check.
        /// </summary>
        private static readonly StatusLightState[] States = { StatusLightState.Off, StatusLightState.On };

        private class StatusLightDriver : SsiStatusLightBase
        {
            private IEnumerable<IStatusLightConfiguration> _configurations = new IStatusLightConfiguration[0];

            public override IEnumerable<StatusLightType> ListSupportedStatusLightTypes() { return new[] { StatusLightType.Power }; }

            public override IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType type)
            {
                return new StatusLightConfiguration(type, 100, StatusLightState.Off, States);
            }

            public override IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration() { return _configurations; }

            public override void SetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration)
            {
                _configurations = statusLightConfiguration;
            }
        }

        [Fact]
        public void ConfigurationsAreSetAndReadThroughTheAsyncPairs()
        {
            var driver = new StatusLightDriver();
            var configurations = new[] { driver.CreateStatusLightConfiguration(StatusLightType.Power) };

            driver.EndSetStatusLightConfiguration(driver.BeginSetStatusLightConfiguration(configurations, null));

            // Same, not Equal: the get pair is expected to return the very array passed to the set
            // pair, with no copy in between.
            Assert.Same(configurations, driver.EndGetStatusLightConfiguration(driver.BeginGetStatusLightConfiguration(null)));
            Assert.True(driver.IsSupported(StatusLightType.Power));
            Assert.False(driver.IsSupported(StatusLightType.Radio));
        }

        [Fact]
        public void ConfigurationKeepsItsValuesWhenCopiedAndChecksThem()
        {
            var configuration = new StatusLightConfiguration(StatusLightType.Power, 40, StatusLightState.On, States);
            // The copy takes the new light type but keeps the brightness, state and allowed states
            // of the source.
            var copy = new StatusLightConfiguration(configuration, StatusLightType.Radio);

            Assert.Equal(StatusLightType.Radio, copy.LightType);
            Assert.Equal(States, copy.ListSupportedStatusLightStates().ToArray());
            Assert.Equal(StatusLightState.On, copy.LightState);
            Assert.Equal(40, copy.Brightness);
            Assert.Throws<ArgumentException>(() => copy.LightState = StatusLightState.Blinking);
            // Brightness accepts 0 to 100 here: -1 and 101 both throw, while 40 and 100 are taken.
            Assert.Throws<ArgumentOutOfRangeException>(() => copy.Brightness = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => copy.Brightness = 101);
            // The constructor applies the same state check as the setter and rejects a start state
            // missing from the allowed list.
            Assert.Throws<ArgumentException>(() => new StatusLightConfiguration(StatusLightType.Power, 40, StatusLightState.Blinking, States));
            // A rejected write leaves the old value in place, so Brightness is still 40 after the
            // failed writes.
            Assert.Equal(40, copy.Brightness);
        }
    }
}

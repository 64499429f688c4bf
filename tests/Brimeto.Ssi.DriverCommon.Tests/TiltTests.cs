/*
 * Tests the tilt and tilt-compensator base classes through their Begin/End pairs. The tilt driver
 * records start and stop calls, sets StreamingState, and raises both tilt events during start, so
 * the test can check the order in which listeners see them. The compensator driver only flips one
 * flag.
 */
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Tilt;
using Brimeto.Ssi.Interfaces.Tilt;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class TiltTests
    {
        private class TiltDriver : SsiTiltBase
        {
            public readonly LevelTilt Tilt = new LevelTilt();
            public readonly List<string> Calls = new List<string>();

            public override IEnumerable<TiltState> ListSupportedTiltStates() { return new[] { TiltState.Level }; }
            public override LevelTilt GetTilt() { return Tilt; }

            /// <summary>
            /// Sets StreamingState before raising the tilt events. The expected order puts the
            /// Started notice ahead of them, so assigning the property is expected to raise
            /// StreamingStateChanged at once.
            /// </summary>
            public override void StartStreamingTiltValues()
            {
                Calls.Add("start");
                StreamingState = StreamingState.Started;
                OnTiltChanged(new TiltChangedEventArgs());
                OnTiltStateChanged(new TiltStateChangedEventArgs());
            }

            public override void StopStreamingTiltValues()
            {
                Calls.Add("stop");
                StreamingState = StreamingState.Stopped;
            }
        }

        private class CompensatorDriver : SsiTiltCompensatorBase
        {
            private bool _enabled;

            public override bool IsCompensatorEnabled { get { return _enabled; } }
            public override void EnableCompensator() { _enabled = true; }
            public override void DisableCompensator() { _enabled = false; }
        }

        [Fact]
        public void TiltStreamingEventsAndCompensatorGoThroughTheAsyncPairs()
        {
            var driver = new TiltDriver();
            var events = new List<string>();
            driver.StreamingStateChanged += (s, e) => events.Add(e.StreamingState.ToString());
            // Records a wrong sender if the base passes anything other than the driver when
            // raising TiltChanged.
            driver.TiltChanged += (s, e) => events.Add(s == driver ? "tilt" : "wrong sender");
            driver.TiltStateChanged += (s, e) => events.Add(s == driver ? "tilt state" : "wrong sender");
            var compensator = new CompensatorDriver();

            Assert.Same(driver.Tilt, driver.EndGetTilt(driver.BeginGetTilt(null)));
            driver.EndStartStreamingTiltValues(driver.BeginStartStreamingTiltValues(null));
            driver.EndStopStreamingTiltValues(driver.BeginStopStreamingTiltValues(null));
            compensator.EndEnableCompensator(compensator.BeginEnableCompensator(null));
            // Checked between the two pairs, because after DisableCompensator the flag is false
            // again and would not prove that enabling ran.
            Assert.True(compensator.IsCompensatorEnabled);
            compensator.EndDisableCompensator(compensator.BeginDisableCompensator(null));

            Assert.False(compensator.IsCompensatorEnabled);
            Assert.Equal(new[] { "start", "stop" }, driver.Calls);
            // Stop sets StreamingState but raises no tilt event, so only Stopped follows the two
            // tilt entries.
            Assert.Equal(new[] { "Started", "tilt", "tilt state", "Stopped" }, events);
            Assert.True(driver.IsSupported(TiltState.Level));
            Assert.False(driver.IsSupported(TiltState.NotLevel));
        }
    }
}

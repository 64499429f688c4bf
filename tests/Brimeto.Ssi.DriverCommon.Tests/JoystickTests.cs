/*
 * Checks the joystick base in several ways. The Begin/End pairs must reach StartJoystick and
 * StopJoystick, and setting TurningState must raise TurningStateChanged. IsSupported must agree
 * with ListSupportedTurnTypes, and speed setters must refuse values out of range. The protected
 * MapJoystickTurnToDirection must turn a turn into horizontal and vertical speeds.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Joystick;
using Brimeto.Ssi.Interfaces.Joystick;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class JoystickTests
    {
        private class JoystickDriver : SsiJoystickBase
        {
            /// <summary>
            /// Keeps the turn passed to StartJoystick so the test can check that the same object
            /// arrived.
            /// </summary>
            public IJoystickTurn StartedWith;

            public override IEnumerable<JoystickTurnType> ListSupportedTurnTypes()
            {
                return new[] { JoystickTurnType.PresetDirection };
            }

            public override IJoystickTurn CreateTurn(JoystickTurnType turnType)
            {
                return new JoystickTurnPresetDirection(1.0);
            }

            public override void StartJoystick(IJoystickTurn turn)
            {
                StartedWith = turn;
                // Each assignment to TurningState is what the event list below records, once for
                // Rotating and once for Off.
                TurningState = TurningState.Rotating;
            }

            public override void StopJoystick()
            {
                TurningState = TurningState.Off;
            }

            /// <summary>
            /// Exposes the protected static mapping helper by returning its two out values as an
            /// array of horizontal then vertical.
            /// </summary>
            public static double[] Map(IJoystickTurn turn, bool isOnFace1)
            {
                MapJoystickTurnToDirection(turn, isOnFace1, out var horizontal, out var vertical);
                return new[] { horizontal, vertical };
            }
        }

        [Fact]
        public void StartAndStopReachTheDriverAndRaiseTurningStateChanged()
        {
            var driver = new JoystickDriver();
            var states = new List<TurningState>();
            driver.TurningStateChanged += (s, e) => states.Add(e.TurningState);
            var turn = driver.CreateTurn(JoystickTurnType.PresetDirection);

            driver.EndStartJoystick(driver.BeginStartJoystick(turn, null));
            Assert.Same(turn, driver.StartedWith);
            Assert.Equal(TurningState.Rotating, driver.TurningState);
            driver.EndStopJoystick(driver.BeginStopJoystick(null));

            Assert.Equal(new[] { TurningState.Rotating, TurningState.Off }, states);
            // The driver lists only PresetDirection, and IsSupported is expected to answer
            // accordingly for both turn types.
            Assert.True(driver.IsSupported(JoystickTurnType.PresetDirection));
            Assert.False(driver.IsSupported(JoystickTurnType.VariableDirection));
        }

        [Fact]
        public void SpeedsOutsideTheirRangeAreRefused()
        {
            // A preset speed of 1.0 is accepted while 1.01 and −0.01 are refused. Variable speeds
            // accept −1.0 and 1.0 and refuse ±1.01.
            var preset = new JoystickTurnPresetDirection(1.0) { Speed = 1.0 };
            var variable = new JoystickTurnVariableDirection(1.0) { HorizontalSpeed = -1.0, VerticalSpeed = 1.0 };

            Assert.Throws<ArgumentOutOfRangeException>(() => preset.Speed = 1.01);
            Assert.Throws<ArgumentOutOfRangeException>(() => preset.Speed = -0.01);
            Assert.Throws<ArgumentOutOfRangeException>(() => variable.HorizontalSpeed = 1.01);
            Assert.Throws<ArgumentOutOfRangeException>(() => variable.HorizontalSpeed = -1.01);
            Assert.Throws<ArgumentOutOfRangeException>(() => variable.VerticalSpeed = 1.01);
            Assert.Throws<ArgumentOutOfRangeException>(() => variable.VerticalSpeed = -1.01);
            // A refused set leaves the earlier value in place.
            Assert.Equal(1.0, preset.Speed);
            Assert.Equal(-1.0, variable.HorizontalSpeed);
        }

        [Fact]
        public void TurnsMapToHorizontalAndVerticalSpeeds()
        {
            var preset = new JoystickTurnPresetDirection(1.0) { Preset = DirectionPreset.ForwardsRight, Speed = 0.5 };
            var variable = new JoystickTurnVariableDirection(1.0) { HorizontalSpeed = 0.25, VerticalSpeed = -0.75 };

            // ForwardsRight at speed 0.5 maps to horizontal 0.5 and vertical −0.5 on face 1. On
            // face 2 only the vertical sign flips, to +0.5.
            Assert.Equal(new[] { 0.5, -0.5 }, JoystickDriver.Map(preset, true));
            Assert.Equal(new[] { 0.5, 0.5 }, JoystickDriver.Map(preset, false));
            // A variable turn passes its speeds through unchanged on face 2, and a turn of type
            // None maps to zero on both axes.
            Assert.Equal(new[] { 0.25, -0.75 }, JoystickDriver.Map(variable, false));
            Assert.Equal(new[] { 0.0, 0.0 }, JoystickDriver.Map(new JoystickTurn(JoystickTurnType.None), true));
        }
    }
}

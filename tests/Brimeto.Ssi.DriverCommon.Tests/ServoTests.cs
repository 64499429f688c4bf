/*
 * Checks the servo base in several ways. Begin/End pairs must reach both TurnTo overloads and
 * CancelTurnTo, and setting TurnToState must raise TurnToStateChanged. IsSupported must agree with
 * the two List methods. Vertical-angle parameters must refuse angles outside their limits, and
 * speed features must cap values at their maximum.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Servo;
using Brimeto.Ssi.Interfaces.Servo;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class ServoTests
    {
        private class ServoDriver : SsiServoBase
        {
            public ITurnToParameter TurnedToParameter;
            public TurnToSettings TurnedToSettings;
            public bool Cancelled;

            public override IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes()
            {
                return new[] { TurnToParameterType.HorizontalAngle };
            }

            public override IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType)
            {
                // Speed is offered only for the horizontal-angle parameter; any other parameter
                // type reports no features.
                return turnToParameterType == TurnToParameterType.HorizontalAngle ? new[] { TurnToFeatureType.Speed } : new TurnToFeatureType[0];
            }

            public override ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType)
            {
                return new TurnToParameterHorizontalAngle();
            }

            public override ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType)
            {
                return new TurnToFeatureSpeed(2.0);
            }

            /// <summary>
            /// Two assignments to TurnToState, each expected to raise TurnToStateChanged once.
            /// </summary>
            public override void TurnTo(ITurnToParameter parameter)
            {
                TurnToState = TurnToState.Turning;
                TurnedToParameter = parameter;
                TurnToState = TurnToState.Idle;
            }

            public override void TurnTo(TurnToSettings turnToSettings) { TurnedToSettings = turnToSettings; }

            public override void CancelTurnTo() { Cancelled = true; }
        }

        [Fact]
        public void TurnsAndCancelReachTheDriverAndTurnToStateChangedIsRaised()
        {
            var driver = new ServoDriver();
            var states = new List<TurnToState>();
            driver.TurnToStateChanged += (s, e) => states.Add(e.TurnToState);
            var parameter = driver.CreateTurnToParameter(TurnToParameterType.HorizontalAngle);
            var settings = new TurnToSettings();

            driver.EndTurnTo(driver.BeginTurnTo(parameter, null));
            driver.EndTurnTo(driver.BeginTurnTo(settings, null));
            driver.EndCancelTurnTo(driver.BeginCancelTurnTo(null));

            Assert.Same(parameter, driver.TurnedToParameter);
            Assert.Same(settings, driver.TurnedToSettings);
            Assert.True(driver.Cancelled);
            // Only Turning and Idle are recorded, so neither the settings overload nor
            // CancelTurnTo is expected to raise the event.
            Assert.Equal(new[] { TurnToState.Turning, TurnToState.Idle }, states);
            Assert.True(driver.IsSupported(TurnToParameterType.HorizontalAngle));
            Assert.False(driver.IsSupported(TurnToParameterType.VerticalAngle));
            // The two-argument IsSupported checks the feature list for that parameter type: Speed
            // is listed there and DualSpeed is not.
            Assert.True(driver.IsSupported(TurnToParameterType.HorizontalAngle, TurnToFeatureType.Speed));
            Assert.False(driver.IsSupported(TurnToParameterType.HorizontalAngle, TurnToFeatureType.DualSpeed));
        }

        [Fact]
        public void VerticalAnglesMustLieWithinTheFace1OrFace2Limits()
        {
            // The limits are 10..170 and −170..−10. The angles 90 and −90 are accepted, and 0, 175
            // and 360 are refused. 200 is accepted and kept as 200, and 200 − 360 = −160 lies
            // within −170..−10. By the same step, 360 matches 0 and is refused like 0.
            var vertical = new TurnToParameterVerticalAngle(10, 170, -170, -10);
            var angle = new TurnToParameterAngle(10, 170, -170, -10);

            vertical.VerticalAngle = 90;
            Assert.Equal(90, vertical.VerticalAngle);
            vertical.VerticalAngle = -90;
            vertical.VerticalAngle = 200;
            Assert.Equal(200, vertical.VerticalAngle);
            Assert.Throws<ArgumentOutOfRangeException>(() => vertical.VerticalAngle = 0);
            Assert.Throws<ArgumentOutOfRangeException>(() => vertical.VerticalAngle = 175);
            Assert.Throws<ArgumentOutOfRangeException>(() => vertical.VerticalAngle = 360);
            // A refused set leaves the last accepted value, 200, in place.
            Assert.Equal(200, vertical.VerticalAngle);

            // TurnToParameterAngle applies the same limits to the vertical part of its
            // SphericalAngles. A vertical angle of 5 lies below 10 and is refused.
            angle.Angles = new SphericalAngles(45, 200);
            Assert.Equal(200, angle.Angles.VerticalAngle);
            Assert.Throws<ArgumentOutOfRangeException>(() => angle.Angles = new SphericalAngles(45, 5));
        }

        [Fact]
        public void SpeedsAboveTheMaximumAreCapped()
        {
            // Speeds above the maximum given to the constructor are capped, not refused: 3.0 and
            // 5.0 become 2.0, while 1.5 is kept.
            var speed = new TurnToFeatureSpeed(2.0) { Speed = 3.0 };
            var dual = new TurnToFeatureDualSpeed(2.0) { HorizontalAngleSpeed = 5.0, VerticalAngleSpeed = 1.5 };

            Assert.Equal(2.0, speed.Speed);
            Assert.Equal(2.0, dual.HorizontalAngleSpeed);
            Assert.Equal(1.5, dual.VerticalAngleSpeed);
            // The cap also applies to later assignments, not just the object initializer.
            dual.VerticalAngleSpeed = 2.5;
            Assert.Equal(2.0, dual.VerticalAngleSpeed);
        }
    }
}

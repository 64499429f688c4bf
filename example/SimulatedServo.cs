using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Servo;
using Brimeto.Ssi.Interfaces.Servo;

namespace Brimeto.Ssi.DriverCommon.Example
{
    /// <summary>
    ///     A simulated instrument's servo, derived from <see cref="SsiServoBase"/> as a real driver is:
    ///     it turns at once to a horizontal or a vertical angle in degrees and keeps the angle it reached.
    /// </summary>
    public class SimulatedServo : SsiServoBase
    {
        /// <summary>Gets the horizontal angle reached, in degrees.</summary>
        public double HorizontalAngle { get; private set; }

        /// <summary>Gets the vertical angle reached, in degrees.</summary>
        public double VerticalAngle { get; private set; }

        /// <summary>Lists the horizontal and the vertical angle.</summary>
        public override IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes()
        {
            return new[] { TurnToParameterType.HorizontalAngle, TurnToParameterType.VerticalAngle };
        }

        /// <summary>Supports no turn to features.</summary>
        public override IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType)
        {
            return new TurnToFeatureType[0];
        }

        /// <summary>Creates a horizontal angle, or a vertical angle within 10..170 degrees in face 1 and -170..-10 in face 2.</summary>
        public override ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType)
        {
            switch (turnToParameterType)
            {
                case TurnToParameterType.HorizontalAngle:
                    return new TurnToParameterHorizontalAngle();
                case TurnToParameterType.VerticalAngle:
                    return new TurnToParameterVerticalAngle(10, 170, -170, -10);
                default:
                    throw new NotSupportedException(turnToParameterType + " is not supported.");
            }
        }

        /// <summary>Supports no turn to features.</summary>
        public override ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType)
        {
            throw new NotSupportedException(turnToFeatureType + " is not supported.");
        }

        /// <summary>Turns to the parameter's angle.</summary>
        public override void TurnTo(ITurnToParameter parameter)
        {
            TurnToState = TurnToState.Turning;
            if (parameter.Type == TurnToParameterType.HorizontalAngle)
                HorizontalAngle = ((ITurnToParameterHorizontalAngle)parameter).HorizontalAngle;
            else
                VerticalAngle = ((ITurnToParameterVerticalAngle)parameter).VerticalAngle;
            TurnToState = TurnToState.Idle;
        }

        /// <summary>Supports no turn to settings.</summary>
        public override void TurnTo(TurnToSettings turnToSettings)
        {
            throw new NotSupportedException("Turn to settings are not supported.");
        }

        /// <summary>Has nothing to cancel: a turn ends at once.</summary>
        public override void CancelTurnTo()
        {
        }
    }
}

// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.
using System;

namespace Brimeto.Ssi.Interfaces.Servo
{
    /// <summary>Turns the instrument to a position.</summary>
    public interface ISsiServo
    {
    }

    /// <summary>A parameter that says where the instrument turns to.</summary>
    public interface ITurnToParameter
    {
        /// <summary>Gets the type of the parameter.</summary>
        TurnToParameterType Type { get; }
    }

    /// <summary>The horizontal angle the instrument turns to.</summary>
    public interface ITurnToParameterHorizontalAngle : ITurnToParameter
    {
        /// <summary>Gets or sets the horizontal angle.</summary>
        double HorizontalAngle { get; set; }
    }

    /// <summary>The vertical angle the instrument turns to.</summary>
    public interface ITurnToParameterVerticalAngle : ITurnToParameter
    {
        /// <summary>Gets or sets the vertical angle.</summary>
        double VerticalAngle { get; set; }
    }

    /// <summary>The angles the instrument turns to in face 1.</summary>
    public interface ITurnToParameterAngle : ITurnToParameter
    {
    }

    /// <summary>A feature of a turn.</summary>
    public interface ITurnToFeature
    {
    }

    /// <summary>The speeds of the horizontal and the vertical axis.</summary>
    public interface ITurnToFeatureDualSpeed : ITurnToFeature
    {
    }

    /// <summary>The speed of all axes.</summary>
    public interface ITurnToFeatureSpeed : ITurnToFeature
    {
    }

    /// <summary>The servoing of the focus.</summary>
    public interface ITurnToFeatureServoFocus : ITurnToFeature
    {
    }

    /// <summary>The types of turn to parameter.</summary>
    public enum TurnToParameterType
    {
        HorizontalAngle,
        VerticalAngle,
        Angle
    }

    /// <summary>The types of turn to feature.</summary>
    public enum TurnToFeatureType
    {
        Speed,
        DualSpeed,
        ServoFocus
    }

    /// <summary>The settings of a turn.</summary>
    public class TurnToSettings
    {
    }

    /// <summary>The states of a turn.</summary>
    public enum TurnToState
    {
        Idle,
        Turning
    }

    /// <summary>The data of the turn state's change event.</summary>
    public class TurnToStateChangedEventArgs : EventArgs
    {
        /// <summary>Creates the event data for a new turn state.</summary>
        public TurnToStateChangedEventArgs(TurnToState turnToState)
        {
            TurnToState = turnToState;
        }

        /// <summary>Gets the new turn state.</summary>
        public TurnToState TurnToState { get; }
    }
}

// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.
using System;

namespace Brimeto.Ssi.Interfaces.Joystick
{
    /// <summary>Turns the instrument with a joystick.</summary>
    public interface ISsiJoystick
    {
    }

    /// <summary>A joystick turn command.</summary>
    public interface IJoystickTurn
    {
        /// <summary>Gets the type of the turn.</summary>
        JoystickTurnType Type { get; }
    }

    /// <summary>A joystick turn in one of the preset directions.</summary>
    public interface IJoystickTurnPresetDirection : IJoystickTurn
    {
        /// <summary>Gets the preset direction.</summary>
        DirectionPreset Preset { get; }

        /// <summary>Gets the speed in rad/s.</summary>
        double Speed { get; }
    }

    /// <summary>A joystick turn with a horizontal and a vertical speed.</summary>
    public interface IJoystickTurnVariableDirection : IJoystickTurn
    {
        /// <summary>Gets the horizontal speed in rad/s.</summary>
        double HorizontalSpeed { get; }

        /// <summary>Gets the vertical speed in rad/s.</summary>
        double VerticalSpeed { get; }
    }

    /// <summary>The types of joystick turn.</summary>
    public enum JoystickTurnType
    {
        None,
        PresetDirection,
        VariableDirection
    }

    /// <summary>The preset directions of a joystick turn.</summary>
    public enum DirectionPreset
    {
        Forwards,
        ForwardsRight,
        Right,
        BackwardsRight,
        Backwards,
        BackwardsLeft,
        Left,
        ForwardsLeft
    }

    /// <summary>The states of joystick turning.</summary>
    public enum TurningState
    {
        Off,
        Rotating
    }

    /// <summary>The data of the turning state's change event.</summary>
    public class TurningStateChangedEventArgs : EventArgs
    {
        /// <summary>Creates the event data for a new turning state.</summary>
        public TurningStateChangedEventArgs(TurningState turningState)
        {
            TurningState = turningState;
        }

        /// <summary>Gets the new turning state.</summary>
        public TurningState TurningState { get; }
    }
}

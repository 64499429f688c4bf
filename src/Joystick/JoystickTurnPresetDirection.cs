using System;
using Brimeto.Ssi.Interfaces.Joystick;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Joystick
{
    /// <summary>Defines the ground plane command with a preset direction for the instrument.</summary>
    public class JoystickTurnPresetDirection : IJoystickTurnPresetDirection
    {
        #region Constructors

        /// <summary>
        /// MaximumSpeed is fixed here and not validated; Speed starts at 0.
        /// </summary>
        public JoystickTurnPresetDirection(double maximumSpeed)
        {
            MaximumSpeed = maximumSpeed;
        }

        #endregion
        #region IJoystickTurn implementation

        /// <summary>The type of <see cref="IJoystickTurn"/>.</summary>
        public JoystickTurnType Type { get { return JoystickTurnType.PresetDirection; } }
        #endregion

        #region IJoystickTurnPresetDirection implementation

        /// <summary>Gets or sets a <see cref="DirectionPreset"/> for the prism direction.</summary>
        public virtual DirectionPreset Preset { get; set; }

        private double _speed;

        /// <summary>Gets or sets the ground plane speed for turning the instrument in rad/s. The sign of the speed is positive for clock-wise and negative for counter-clock-wise turn directions.</summary>
        public virtual double Speed
        {
            get { return _speed; }
            set
            {
                // Accepted range is 0 to MaximumSpeed inclusive; negative values throw. The
                // direction comes from Preset, and SsiJoystickBase multiplies this magnitude by
                // the preset's unit signs.
                if (value > MaximumSpeed)
                    throw new ArgumentOutOfRangeException("Speed", string.Format("Speed must not be greater than maximum speed: {0:0.000} rad/s.", MaximumSpeed));
                if (value < 0.0d)
                    throw new ArgumentOutOfRangeException("Speed", string.Format("Speed must be greater than minimum speed: {0:0.000} rad/s.", 0.0d));

                _speed = value;
            }
        }

        /// <summary>Gets the maximum possible ground plane speed</summary>
        public double MaximumSpeed { get; private set; }

        #endregion
    }
}

using System;
using Brimeto.Ssi.Interfaces.Joystick;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Joystick
{
    /// <summary>Defines the ground plane command (heading and speed) for the instrument. This should be provided to a Joystick.StartJoystick command.</summary>
    public class JoystickTurn : IJoystickTurn
    {
        #region Constructors

        /// <summary>
        /// Type is set only here and cannot change afterwards. The value is stored unchecked.
        /// </summary>
        public JoystickTurn(JoystickTurnType type)
        {
            Type = type;
        }

        #endregion
        #region IJoystickTurn implementation

        /// <summary>The type of <see cref="IJoystickTurn"/>.</summary>
        public JoystickTurnType Type { get; private set; }
        #endregion
    }
}

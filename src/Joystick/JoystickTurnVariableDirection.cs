using System;
using Brimeto.Ssi.Interfaces.Joystick;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Joystick
{
    /// <summary>Represents a <see cref="IJoystickTurnVariableDirection"/></summary>
    public class JoystickTurnVariableDirection : IJoystickTurnVariableDirection
    {
        #region Constructors

        /// <summary>
        /// MaximumSpeed is fixed here and not validated; both axis speeds start at 0.
        /// </summary>
        public JoystickTurnVariableDirection(double maximumSpeed)
        {
            MaximumSpeed = maximumSpeed;
        }

        #endregion

        #region IJoystickTurn implementation

        /// <summary>The type of <see cref="IJoystickTurn"/>.</summary>
        public JoystickTurnType Type { get { return JoystickTurnType.VariableDirection; } }
        #endregion
        
        #region IJoystickTurnVariableDirection implementation

        private double _verticalSpeed;

        /// <summary>Gets or sets the ground plane speed for turning the prism in vertical (down up) direction in rad/s. The sign of the speed is positive towards the top.</summary>
        public virtual double VerticalSpeed
        {
            get { return _verticalSpeed; }
            set
            {
                // Symmetric inclusive range: with MaximumSpeed 0.5, both -0.5 and 0.5 pass, while
                // 0.51 and -0.51 throw.
                if (value > MaximumSpeed)
                    throw new ArgumentOutOfRangeException("VerticalSpeed", string.Format("VerticalSpeed must not be greater than maximum speed: {0:0.000} Radiant/s.", MaximumSpeed));
                if (value < -MaximumSpeed)
                    throw new ArgumentOutOfRangeException("VerticalSpeed", string.Format("VerticalSpeed must be greater than minimum speed: {0:0.000} Radiant/s.", -MaximumSpeed));

                _verticalSpeed = value;
            }
        }

        private double _horizontalSpeed;

        /// <summary>Gets or sets the ground plane speed for turning the prism in horizontal (left right) direction in rad/s. The sign of the speed is positive towards the left.</summary>
        public virtual double HorizontalSpeed
        {
            get { return _horizontalSpeed; }
            set
            {
                // Each axis is limited on its own, so both axes can sit at MaximumSpeed at the
                // same time.
                if (value > MaximumSpeed)
                    throw new ArgumentOutOfRangeException("HorizontalSpeed", string.Format("HorizontalSpeed must not be greater than maximum speed: {0:0.000} rad/s.", MaximumSpeed));
                if (value < -MaximumSpeed)
                    throw new ArgumentOutOfRangeException("HorizontalSpeed", string.Format("HorizontalSpeed must be greater than minimum speed: {0:0.000} rad/s.", -MaximumSpeed));

                _horizontalSpeed = value;
            }
        }

        /// <summary>Gets the maximum possible ground plane speed.</summary>
        public double MaximumSpeed { get; private set; }
        #endregion
    }
}

using System;
using Brimeto.Ssi.Interfaces.Servo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Contains the vertical angle the instrument should turn to
    /// </summary>
    public class TurnToParameterVerticalAngle : ITurnToParameterVerticalAngle
    {
        /// <summary>
        /// The verticalAngle
        /// </summary>
        private double _verticalAngle;
       
        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToParameterVerticalAngle" /> class.
        /// </summary>
        /// <param name="minLimitVerticalAngle">The minLimitVerticalAngle value</param>
        /// <param name="maxLimitVerticalAngle">The maxLimitVerticalAngle value</param>
        /// <param name="minLimitVerticalAngleF2">The minLimitVerticalAngleF2 value</param>
        /// <param name="maxLimitVerticalAngleF2">The maxLimitVerticalAngleF2 value</param>
        public TurnToParameterVerticalAngle(double minLimitVerticalAngle, double maxLimitVerticalAngle, double minLimitVerticalAngleF2, double maxLimitVerticalAngleF2)
        {
            // All four limits are fixed here and used by the VerticalAngle setter. The stored
            // angle starts at 0 and is only validated when assigned.
            MaxLimitVerticalAngle = maxLimitVerticalAngle;
            MinLimitVerticalAngle = minLimitVerticalAngle;
            MaxLimitVerticalAngleF2 = maxLimitVerticalAngleF2;
            MinLimitVerticalAngleF2 = minLimitVerticalAngleF2;
        }
        #region Implementation of ITurnToParameterVerticalAngle

        /// <summary>
        /// This property controls the vertical angle the instrument should turn to (-180 to 180).
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if the vertical angle (VerticalAngle) is outside the minimum and maximum vertical angle</exception>
        public virtual double VerticalAngle
        {
            get
            {
                return _verticalAngle;
            }
            set
            {
                // This is the same check as TurnToParameterAngle applied to a bare double. Going
                // by the exception text, it accepts a value inside either the face 1 range or the
                // face 2 range.
                if (!SphericalAngles.InsideVerticalAngleLimits(value, MinLimitVerticalAngle, MaxLimitVerticalAngle, MinLimitVerticalAngleF2, MaxLimitVerticalAngleF2))
                {
                    // When the value is rejected, _verticalAngle keeps its previous value. The
                    // message lists both accepted ranges with the configured limits.
                    throw new ArgumentOutOfRangeException("value", String.Format("Normalized vertical angle must be between {0} and {1} or {2} and {3}", MinLimitVerticalAngle, MaxLimitVerticalAngle, MinLimitVerticalAngleF2, MaxLimitVerticalAngleF2));
                }

                _verticalAngle = value;
            }
        }

        /// <summary>
        /// This property read the minimum angle allowed for vertical angle normalized to -180 - 180 degrees in face 1.
        /// </summary>
        public double MinLimitVerticalAngle { get; private set; }

        /// <summary>
        /// This property read the maximum angle allowed for vertical angle normalized to -180 - 180 degrees in face 1.
        /// </summary>
        public double MaxLimitVerticalAngle { get; private set; }

        /// <summary>
        /// This property read the minimum angle allowed for vertical angle normalized to -180 - 180 degrees in face 2.
        /// </summary>
        public double MinLimitVerticalAngleF2 { get; private set; }

        /// <summary>
        /// This property read the maximum angle allowed for vertical angle normalized to -180 - 180 degrees in face 2.
        /// </summary>
        public double MaxLimitVerticalAngleF2 { get; private set; }
        /// <summary>
        /// The type of turn to parameter is <see cref="TurnToParameterType"/>.VerticalAngle.
        /// </summary>
        public TurnToParameterType Type
        {
            get { return TurnToParameterType.VerticalAngle; }
        }

        #endregion
    }
}

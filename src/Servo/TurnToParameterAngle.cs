using System;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.Servo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Contains the turntopositions in Face 1
    /// </summary>
    public class TurnToParameterAngle : ITurnToParameterAngle
    {
        /// <summary>
        /// The angles
        /// </summary>
        private SphericalAngles _angles;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToParameterAngle" /> class.
        /// </summary>
        /// <param name="minLimitVerticalAngle">The MinLimitVerticalAngle value</param>
        /// <param name="maxLimitVerticalAngle">The MaxLimitVerticalAngle value</param>
        /// <param name="minLimitVerticalAngleF2">The minLimitVerticalAngleF2 value</param>
        /// <param name="maxLimitVerticalAngleF2">The maxLimitVerticalAngleF2 value</param>
        public TurnToParameterAngle(double minLimitVerticalAngle, double maxLimitVerticalAngle, double minLimitVerticalAngleF2, double maxLimitVerticalAngleF2)
        {
            // All four limits are fixed here and read by the Angles setter. Until Angles is
            // assigned, _angles holds its default value, which has not been through that check.
            MaxLimitVerticalAngle = maxLimitVerticalAngle;
            MinLimitVerticalAngle = minLimitVerticalAngle;
            MaxLimitVerticalAngleF2 = maxLimitVerticalAngleF2;
            MinLimitVerticalAngleF2 = minLimitVerticalAngleF2;
        }

        #region Implementation of ITurnToParameterAngle

        /// <summary>
        /// This property looks up the angle for turning to a position in face 1
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if the vertical angle (VerticalAngle) is outside the minimum and maximum vertical angle</exception>
        public virtual SphericalAngles Angles
        {
            get { return _angles; }
            set
            {
                // Only the vertical component is checked; the horizontal part of the angles is
                // stored unchanged. Going by the exception text, a value passes if it lies within
                // either the face 1 or the face 2 range.
                if (!SphericalAngles.InsideVerticalAngleLimits(value.VerticalAngle, MinLimitVerticalAngle, MaxLimitVerticalAngle, MinLimitVerticalAngleF2, MaxLimitVerticalAngleF2))
                {
                    // When the value is rejected, the previous _angles is kept. The message
                    // reports both accepted ranges using the configured limits.
                    throw new ArgumentOutOfRangeException("value", String.Format("Normalized vertical angle must be between {0} and {1} or {2} and {3}", MinLimitVerticalAngle, MaxLimitVerticalAngle, MinLimitVerticalAngleF2, MaxLimitVerticalAngleF2));
                }

                _angles = value;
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
        /// The type of turn to parameter is <see cref="TurnToParameterType"/>.Angle.
        /// </summary>
        public TurnToParameterType Type
        {
            get { return TurnToParameterType.Angle; }
        }

        #endregion
    }
}

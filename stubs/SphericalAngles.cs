// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.
using System;

namespace Brimeto.Ssi
{
    /// <summary>A horizontal and a vertical angle in degrees.</summary>
    public struct SphericalAngles
    {
        /// <summary>Creates the angles from a horizontal and a vertical angle in degrees.</summary>
        public SphericalAngles(double horizontalAngle, double verticalAngle)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
        }

        /// <summary>Gets the horizontal angle in degrees.</summary>
        public double HorizontalAngle { get; }

        /// <summary>Gets the vertical angle in degrees.</summary>
        public double VerticalAngle { get; }

        /// <summary>Returns true if the vertical angle, normalized to -180..180 degrees, lies within the face 1 or the face 2 limits.</summary>
        public static bool InsideVerticalAngleLimits(double verticalAngle, double minLimitFace1, double maxLimitFace1, double minLimitFace2, double maxLimitFace2)
        {
            var angle = Math.IEEERemainder(verticalAngle, 360.0);
            return (angle >= minLimitFace1 && angle <= maxLimitFace1) || (angle >= minLimitFace2 && angle <= maxLimitFace2);
        }
    }
}

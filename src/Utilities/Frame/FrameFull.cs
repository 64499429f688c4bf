using System;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    ///     Implementation of IFrameFull
    /// </summary>
    public class FrameFull : FrameBase, IFrameFull
    {
        /// <summary>
        ///     FrameFull constructor
        /// </summary>
        /// <param name="min">Minimum vertical angle of the frame</param>
        /// <param name="max">Maximum vertical angle of the frame</param>
        public FrameFull(double min, double max) : base(min, max)
        {
        }

        /// <summary>
        /// <inheritdoc cref="IFrame.FrameType" />
        /// </summary>
        public FrameType FrameType
        {
            get { return FrameType.Full; }
        }

        /// <summary>
        ///     Checks if this frame is equal to another one
        /// </summary>
        /// <param name="other">The other frame to check equality with</param>
        /// <returns>True if the two frames are equal, false if not</returns>
        public override bool Equals(IFrame other)
        {
            // base.Equals returns false for null, so other.FrameType below is read only on a
            // non-null frame. It also catches a Dome with the same limits.
            if (!base.Equals(other))
                return false;
            return FrameType == other.FrameType;
        }

        /// <summary>
        /// <inheritdoc cref="IFrameBounds.BoundingFrame" />
        /// </summary>
        public IFrameRectangular BoundingFrame
        {
            get
            {
                // A new rectangle on each read, covering a full turn and the whole vertical range
                // between the limits.
                var bounding = new FrameRectangular(VerticalLimitMin, VerticalLimitMax);
                bounding.SetOppositeCorners(new HaVaAngles(0, VerticalLimitMin),
                    new HaVaAngles(Constants.TwoPi, VerticalLimitMax));
                return bounding;
            }
        }

        /// <summary>
        /// <inheritdoc cref="IFrameBounds.HorizontalSpan" />
        /// </summary>
        public double HorizontalSpan
        {
            // A full turn regardless of the limits.
            get { return Constants.TwoPi; }
        }

        /// <summary>
        /// <inheritdoc cref="IFrameBounds.VerticalSpan" />
        /// </summary>
        public double VerticalSpan
        {
            // Example: limits 0.5 and 2.0 give a span of 1.5.
            get { return VerticalLimitMax - VerticalLimitMin; }
        }
    }
}

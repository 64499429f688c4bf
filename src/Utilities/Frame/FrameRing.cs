/*
 * Describes a band covering every horizontal angle between two vertical angles, with its bounding
 * rectangle built on demand from the current start and stop angles.
 */
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    ///  A ring frame class
    /// </summary>
    public class FrameRing : FrameBase, IFrameRing
    {
        /// <inheritdoc />
        public FrameRing(double min, double max) : base(min, max)
        {
            // Start and stop begin at the vertical limits but can later be set independently of
            // them.
            StartVerticalAngle = min;
            StopVerticalAngle = max;
        }

        /// <inheritdoc />
        public FrameType FrameType => FrameType.Ring;

        /// <inheritdoc />
        public override bool Equals(IFrame? other)
        {
            // Adds only the frame type to the base comparison; start and stop angles are not
            // compared here.
            return base.Equals(other) && FrameType == other!.FrameType;
        }

        /// <inheritdoc />
        public IFrameRectangular BoundingFrame
        {
            get
            {
                // A new rectangle is built on every access, so the spans follow later changes to
                // the start and stop angles; HorizontalSpan is always 2π.
                var frame = new FrameRectangular(this.VerticalLimitMin, this.VerticalLimitMax);
                frame.SetOppositeCorners(
                    new HaVaAngles(0, StartVerticalAngle), 
                    new HaVaAngles(2*System.Math.PI, StopVerticalAngle));
                return frame;
            }
        }

        /// <inheritdoc />
        public double HorizontalSpan => BoundingFrame.HorizontalSpan;
        /// <inheritdoc />
        public double VerticalSpan => BoundingFrame.VerticalSpan;

        /// <inheritdoc />
        public double StartVerticalAngle { get; set; }
        /// <inheritdoc />
        public double StopVerticalAngle { get; set; }
    }
}

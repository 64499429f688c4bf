using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    ///     Implementation of IFrameDome
    /// </summary>
    public class FrameDome : FrameBase, IFrameDome
    {
        /// <summary>
        ///     Constructor of FrameDome
        /// </summary>
        /// <param name="verticalLimitMin">Minimum vertical angle of the frame</param>
        /// <param name="verticalLimitMax">Maximum vertical angle of the frame</param>
        public FrameDome(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
            // VerticalAngle starts midway between the limits: 0.2 and 1.0 give 0.6. The setter
            // does not check it against the limits afterwards.
            VerticalAngle = verticalLimitMin + (verticalLimitMax - verticalLimitMin)/2.0;
        }

        /// <summary>
        /// <inheritdoc cref="IFrame.FrameType" />
        /// </summary>
        public FrameType FrameType
        {
            get { return FrameType.Dome; }
        }

        /// <summary>
        /// <inheritdoc cref="IFrameDome.VerticalAngle" />
        /// </summary>
        public double VerticalAngle { get; set; }

        /// <summary>
        /// <inheritdoc cref="IFrameDome.BoundingFrame" />
        /// </summary>
        public IFrameRectangular BoundingFrame
        {
            get
            {
                // A new rectangle is built on every read. It spans 0 to 2π horizontally, and
                // vertically from VerticalLimitMin up to VerticalAngle rather than
                // VerticalLimitMax.
                var bounding = new FrameRectangular(VerticalLimitMin, VerticalLimitMax);
                bounding.SetOppositeCorners(new HaVaAngles(0, VerticalLimitMin),
                    new HaVaAngles(Constants.TwoPi, VerticalAngle));
                return bounding;
            }
        }

        /// <summary>
        /// <inheritdoc cref="IFrameBounds.HorizontalSpan" />
        /// </summary>
        public double HorizontalSpan
        {
            // Builds a fresh bounding frame on each call, as does VerticalSpan, so both follow the
            // current VerticalAngle.
            get { return BoundingFrame.HorizontalSpan; }
        }

        /// <summary>
        /// <inheritdoc cref="IFrameBounds.VerticalSpan" />
        /// </summary>
        public double VerticalSpan
        {
            get { return BoundingFrame.VerticalSpan; }
        }
    }
}

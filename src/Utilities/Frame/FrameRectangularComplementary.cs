using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A rectangular complementary frame class
    /// </summary>
    public class FrameRectangularComplementary : FrameRectangular
    {
        /// <inheritdoc />
        public FrameRectangularComplementary(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
        }


        /// <summary>
        /// Create a bounding frame from one polygon
        /// </summary>
        public FrameRectangularComplementary(IFramePolygonal boundedPolygon)
            : this(boundedPolygon.VerticalLimitMin, boundedPolygon.VerticalLimitMax)
        {
        }

        /// <inheritdoc />
        public override FrameType FrameType => FrameType.RectangularComplementary;
    }
}

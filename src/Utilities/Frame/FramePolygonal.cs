using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A polygonal frame class
    /// </summary>
    public class FramePolygonal : FramePolygonalBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FramePolygonal"/> class.
        /// </summary>
        public FramePolygonal(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax) { }

        /// <inheritdoc />
        public override FrameType FrameType { get => FrameType.Polygonal; }
    }
}

using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A planar frame class
    /// </summary>
    public class FramePlanar : FramePolygonalBase, IFramePlanar
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FramePlanar"/> class.
        /// </summary>
        public FramePlanar(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax) { }

        /// <inheritdoc />
        public override FrameType FrameType { get => FrameType.Planar; }
    }
}

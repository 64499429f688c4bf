// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.
namespace Brimeto.Ssi.Interfaces.Utilities.Types
{
    /// <summary>The types of frame.</summary>
    public enum FrameType
    {
        Rectangular,
        RectangularComplementary,
        Polygonal,
        Planar,
        Dome,
        Full,
        Ring
    }

    /// <summary>Constants of the frames.</summary>
    public static class Constants
    {
        /// <summary>Two times Pi.</summary>
        public const double TwoPi = 2 * System.Math.PI;
    }
}

namespace Brimeto.Ssi.Interfaces.Utilities.Frame
{
    using Brimeto.Ssi.Interfaces.Utilities.Types;

    /// <summary>A horizontal and a vertical angle in radians; the default value is empty.</summary>
    public struct HaVaAngles
    {
        private readonly bool _initialized;

        /// <summary>Creates the angles from a horizontal and a vertical angle in radians.</summary>
        public HaVaAngles(double horizontalAngle, double verticalAngle)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
            _initialized = true;
        }

        /// <summary>Gets the horizontal angle in radians.</summary>
        public double HorizontalAngle { get; }

        /// <summary>Gets the vertical angle in radians.</summary>
        public double VerticalAngle { get; }

        /// <summary>Gets whether the angles were never set.</summary>
        public bool IsEmpty
        {
            get { return !_initialized; }
        }
    }

    /// <summary>A frame of directions.</summary>
    public interface IFrame
    {
        /// <summary>Gets the type of the frame.</summary>
        FrameType FrameType { get; }
    }

    /// <summary>The vertical limits of a frame.</summary>
    public interface IFrameVerticalLimits
    {
        /// <summary>Gets the minimum vertical angle.</summary>
        double VerticalLimitMin { get; }

        /// <summary>Gets the maximum vertical angle.</summary>
        double VerticalLimitMax { get; }
    }

    /// <summary>The spans of a frame.</summary>
    public interface IFrameBounds : IFrame
    {
        /// <summary>Gets the horizontal span.</summary>
        double HorizontalSpan { get; }

        /// <summary>Gets the vertical span.</summary>
        double VerticalSpan { get; }
    }

    /// <summary>A rectangular frame.</summary>
    public interface IFrameRectangular : IFrameBounds
    {
        /// <summary>Gets the upper left corner.</summary>
        HaVaAngles UpperLeftCorner { get; }

        /// <summary>Gets the lower right corner.</summary>
        HaVaAngles LowerRightCorner { get; }

        /// <summary>Sets the upper left and the lower right corner.</summary>
        void SetOppositeCorners(HaVaAngles upperLeft, HaVaAngles lowerRight);
    }

    /// <summary>A polygonal frame.</summary>
    public interface IFramePolygonal : IFrameBounds, IFrameVerticalLimits
    {
    }

    /// <summary>A planar frame.</summary>
    public interface IFramePlanar : IFramePolygonal
    {
    }

    /// <summary>A dome frame.</summary>
    public interface IFrameDome : IFrameBounds
    {
    }

    /// <summary>A full frame.</summary>
    public interface IFrameFull : IFrameBounds
    {
    }

    /// <summary>A ring frame.</summary>
    public interface IFrameRing : IFrameBounds
    {
    }
}

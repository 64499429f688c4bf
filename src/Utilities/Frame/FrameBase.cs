/*
 * Holds and validates the vertical angle limits shared by frame types, and checks candidate
 * vertices against them. The constructor rejects limits outside 0..π or with min above max, so
 * every instance keeps 0 ≤ min ≤ max ≤ π. The limits are readonly after construction.
 * EnsureVertexIsValid and EnsureSuccessiveVerticesAreValid return nothing and throw on bad input,
 * so callers validate by calling them and letting exceptions propagate. Equals compares only the
 * two limits, leaving derived frames to add their own checks.
 */
using System;
using Brimeto.Ssi.Interfaces.Utilities.Frame;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    ///     The frame base, to be inherited by every kind of frame
    /// </summary>
    public class FrameBase : IFrameVerticalLimits
    {
        /// <summary>
        ///     Constructor of the Frame Base
        /// </summary>
        /// <param name="verticalLimitMin">Minimum vertical angle</param>
        /// <param name="verticalLimitMax">Maximum vertical angle</param>
        public FrameBase(double verticalLimitMin, double verticalLimitMax)
        {
            // Each bound is checked separately so the exception names the offending parameter;
            // e.g. min 0.2 with max 3.5 passes the min checks and fails at the max > π test, since
            // 3.5 > 3.1416.
            if (verticalLimitMin < 0)
                throw new ArgumentOutOfRangeException("verticalLimitMin",
                    "Vertical angle should be bigger than zero radian relative to Z axis.");
            if (verticalLimitMin > Math.PI)
                throw new ArgumentOutOfRangeException("verticalLimitMin",
                    "Vertical angle should be lower than Pi radians relative to Z axis.");
            if (verticalLimitMax < 0)
                throw new ArgumentOutOfRangeException("verticalLimitMax",
                    "Vertical angle should be bigger than zero radian relative to Z axis.");
            if (verticalLimitMax > Math.PI)
                throw new ArgumentOutOfRangeException("verticalLimitMax",
                    "Vertical angle should be lower than Pi radians relative to Z axis.");
            // Runs after the range checks, so equal limits are allowed (min == max gives a
            // zero-height band), and reversed limits are reported against verticalLimitMax even
            // when both lie within 0..π.
            if (verticalLimitMin > verticalLimitMax)
                throw new ArgumentOutOfRangeException("verticalLimitMax",
                    "verticalLimitMax should be bigger than verticalLimitMin.");

            _verticalLimitMin = verticalLimitMin;
            _verticalLimitMax = verticalLimitMax;
        }

        /// <summary>
        ///     Minimum vertical angle of the frame
        /// </summary>
        private readonly double _verticalLimitMin;

        /// <summary>
        ///     Maximum vertical angle of the frame
        /// </summary>
        private readonly double _verticalLimitMax;

        /// <summary>
        /// <inheritdoc cref="IFrameVerticalLimits.VerticalLimitMin" />
        /// </summary>
        public double VerticalLimitMin
        {
            get { return _verticalLimitMin; }
        }

        /// <summary>
        /// <inheritdoc cref="IFrameVerticalLimits.VerticalLimitMax" />
        /// </summary>
        public double VerticalLimitMax
        {
            get { return _verticalLimitMax; }
        }

        /// <summary>
        ///     Checks the validity of a frame vertex. In case the vertex is not valid, throw exceptions
        /// </summary>
        public void EnsureVertexIsValid(HaVaAngles vertex)
        {
            // An empty vertex is rejected before any angle test, so the range checks below only
            // ever see initialized values.
            if (vertex.IsEmpty)
                throw new ArgumentException("vertex must be initialized with horizontal and vertical values");
            if (vertex.HorizontalAngle < 0)
                throw new ArgumentOutOfRangeException("vertex",
                    "Horizontal angle should be bigger than zero radian relative to Y axis clockwise.");
            // The horizontal range reaches 4π rather than 2π, so a value past one full turn is
            // accepted: e.g. 7.0 passes, while 12.6 fails because 4π ≈ 12.566.
            if (vertex.HorizontalAngle > 4 * Math.PI)
                throw new ArgumentOutOfRangeException("vertex",
                    "Horizontal angle should be lower than 4Pi radians relative to Y axis clockwise.");
            if (vertex.VerticalAngle < 0)
                throw new ArgumentOutOfRangeException("vertex",
                    "Vertical angle should be bigger than zero radian relative to Z axis.");
            if (vertex.VerticalAngle > Math.PI)
                throw new ArgumentOutOfRangeException("vertex",
                    "Vertical angle should be lower than Pi radians relative to Z axis.");
            // Beyond the absolute 0..π range, the vertex must also fall inside this frame's own
            // limits; with limits 0.5..2.0, a vertical angle of 2.5 passes the π test but fails
            // here.
            if (vertex.VerticalAngle < VerticalLimitMin)
                throw new ArgumentOutOfRangeException("vertex",
                    "At least one of the vertices vertical angle is lower than the minimal value.");
            if (vertex.VerticalAngle > VerticalLimitMax)
                throw new ArgumentOutOfRangeException("vertex",
                    "At least one of the vertices vertical angle is greater than the maximal value.");
        }

        /// <summary>
        ///     Checks the validity of two succesive vertices of a frame
        /// </summary>
        /// <remarks>Primarly checks if the edge formed by the two vertices has a railing into two pi</remarks>
        public void EnsureSuccessiveVerticesAreValid(HaVaAngles v1, HaVaAngles v2)
        {
            if (v1.IsEmpty || v2.IsEmpty)
                throw new ArgumentException("vertices must be initialized with horizontal and vertical values.");
            // Only the horizontal difference between the two vertices is tested: 0.5 and 7.0
            // differ by 6.5 > 2π ≈ 6.283 and are rejected, while 0.5 and 6.5 (difference 6.0)
            // pass.
            if (Math.Abs(v1.HorizontalAngle - v2.HorizontalAngle) > 2 * Math.PI)
                throw new ArgumentOutOfRangeException("v1",
                    "At least one of the edge has an horizontal span greater than 2Pi, retrieve or add 2Pi to a part of the polygon to avoid this situation.");
        }

        public virtual bool Equals(IFrame other)
        {
            // A null frame, or one not implementing IFrameVerticalLimits, is never equal; the
            // frame type is not compared at this level.
            if (other == null)
                return false;
            var otherFrame = other as IFrameVerticalLimits;
            if (otherFrame == null)
                return false;

            // Tolerance is double.Epsilon, the smallest positive double, so this is in effect an
            // exact comparison: limits differing by any ordinary rounding error make the frames
            // unequal.
            if (Math.Abs(VerticalLimitMin - otherFrame.VerticalLimitMin) > double.Epsilon)
                return false;
            if (Math.Abs(VerticalLimitMax - otherFrame.VerticalLimitMax) > double.Epsilon)
                return false;
            return true;
        }
    }
}

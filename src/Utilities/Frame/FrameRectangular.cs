/*
 * Represents a frame as two opposite corners in horizontal/vertical angles. A new frame covers the
 * full horizontal circle between its vertical limits until SetOppositeCorners replaces the
 * corners. HorizontalSpan measures from the upper-left to the lower-right corner for the
 * Rectangular type, and the other way round for derived types, which gives the rest of the circle.
 */
using System;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A rectangular frame class
    /// </summary>
    public class FrameRectangular : FrameBase, IFrameRectangular
    {
        private HaVaAngles _upperLeftCorner;
        private HaVaAngles _lowerRightCorner;

        /// <inheritdoc />
        public FrameRectangular(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
            SetOppositeCorners(new HaVaAngles(0, VerticalLimitMin), new HaVaAngles(2*Math.PI, verticalLimitMax));
        }

        /// <summary>
        /// Create a bounding frame from one polygon
        /// </summary>
        public FrameRectangular(IFramePolygonal boundedPolygon)
            : this (boundedPolygon.VerticalLimitMin, boundedPolygon.VerticalLimitMax)
        {
        }

        /// <summary>
        /// Default constructor: should not be used
        /// </summary>
        protected FrameRectangular() : this(0, Math.PI) { }

        /// <inheritdoc />
        public virtual FrameType FrameType => FrameType.Rectangular;

        /// <inheritdoc />
        public bool IsValid => HorizontalSpan > 0 && VerticalSpan > 0;

        /// <inheritdoc />
        public HaVaAngles UpperLeftCorner => _upperLeftCorner;
        /// <inheritdoc />
        public HaVaAngles LowerRightCorner => _lowerRightCorner;
        /// <inheritdoc />
        public IFrameRectangular BoundingFrame => this;

        /// <inheritdoc />
        public double HorizontalSpan
        {
            get
            {
                // Both angles are first brought into [0, 2π], so corners stored beyond 2π, as
                // polygon bounding boxes can be, are still measured from the same origin.
                var angle1 = InsideTwoPi(LowerRightCorner.HorizontalAngle);
                var angle2 = InsideTwoPi(UpperLeftCorner.HorizontalAngle);
                double span;

                if (FrameType != FrameType.Rectangular)
                {
                    // Other types measure from lower-right to upper-left: corners 0.1 and 0.2 give
                    // 0.1 + 2π − 0.2 ≈ 6.18, the rest of the circle.
                    if (angle1 > angle2) angle2 += 2 * Math.PI;
                    span = angle2 - angle1;
                }
                else
                {
                    // Rectangular case: an upper-left of 6.1 and a lower-right of 6.48 normalise
                    // to 6.1 and 0.2; 0.2 is lifted to 6.48, giving a span of 0.38.
                    if (angle2 > angle1)angle1 += 2 * Math.PI;
                    span = angle1 - angle2;
                }

                return span;
            }
        }
        /// <inheritdoc />
        public double VerticalSpan => Math.Abs(LowerRightCorner.VerticalAngle - UpperLeftCorner.VerticalAngle); 

        /// <inheritdoc />
        public void SetOppositeCorners(HaVaAngles upperleft, HaVaAngles lowerRight)
        {
            EnsureVertexIsValid(upperleft);
            EnsureVertexIsValid(lowerRight);
            // All checks run before either corner is stored, so a rejected pair leaves the frame
            // unchanged.
            EnsureSuccessiveVerticesAreValid(upperleft, lowerRight);
            _upperLeftCorner = new HaVaAngles(upperleft.HorizontalAngle, upperleft.VerticalAngle);
            _lowerRightCorner = new HaVaAngles(lowerRight.HorizontalAngle, lowerRight.VerticalAngle);
        }

        /// <inheritdoc />
        public override bool Equals(IFrame? other)
        {
            if (!base.Equals(other)) return false;

            if (FrameType != other!.FrameType) return false;

            if (other is not FrameRectangular rect) return false;

            // Corners are compared exactly, with no normalisation of angles.
            if (!UpperLeftCorner.Equals(rect.UpperLeftCorner)) return false;
            if (!LowerRightCorner.Equals(rect.LowerRightCorner)) return false;

            return true;
        }

        /// <summary>
        /// The result lies in [0, 2π], and exactly 2π is kept, so a full-circle frame with corners
        /// 0 and 2π spans 2π.
        /// </summary>
        private static double InsideTwoPi(double angle)
        {
            while (angle > 2 * Math.PI) angle -= 2 * Math.PI;
            while (angle < 0) angle += 2 * Math.PI;

            return angle;
        }
    }
}

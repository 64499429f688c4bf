/*
 * Checks the frame types that describe a region of horizontal and vertical angles in radians.
 * Rectangular and complementary frames are set from two opposite corners, polygonal and planar
 * frames from a vertex list, and dome, full and ring frames only by their vertical limits. The
 * tests cover corners and spans, including wrapping past 2π, and the range checks on limits and
 * vertices. They also cover each kind's bounding frame and equality by type and values.
 */
using System;
using Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class FrameTests
    {
        /// <summary>
        /// Expected values are written in terms of one full turn, so wrapped results can be read as
        /// "angle plus 2π".
        /// </summary>
        private const double TwoPi = 2 * Math.PI;

        private static HaVaAngles V(double horizontal, double vertical)
        {
            return new HaVaAngles(horizontal, vertical);
        }

        /// <summary>
        /// Compares to 12 decimal places because corners and spans come from floating-point sums
        /// that involve 2π.
        /// </summary>
        private static void AssertCorners(IFrameRectangular frame, double left, double top, double right, double bottom)
        {
            Assert.Equal(left, frame.UpperLeftCorner.HorizontalAngle, 12);
            Assert.Equal(top, frame.UpperLeftCorner.VerticalAngle, 12);
            Assert.Equal(right, frame.LowerRightCorner.HorizontalAngle, 12);
            Assert.Equal(bottom, frame.LowerRightCorner.VerticalAngle, 12);
        }

        [Fact]
        public void RectangularFrameGivesCornersSpansAndValidity()
        {
            var frame = new FrameRectangular(0.2, 2.0);
            // The first argument becomes the upper left corner and the second the lower right,
            // giving spans of 2.5 − 1.0 = 1.5 and 1.5 − 0.5 = 1.0.
            frame.SetOppositeCorners(V(1.0, 0.5), V(2.5, 1.5));

            AssertCorners(frame, 1.0, 0.5, 2.5, 1.5);
            Assert.Equal(1.5, frame.HorizontalSpan, 12);
            Assert.Equal(1.0, frame.VerticalSpan, 12);
            Assert.True(frame.IsValid);
        }

        [Fact]
        public void RectangularSpansAcrossTwoPiAndTheComplementaryFrame()
        {
            var acrossNorth = new FrameRectangular(0.2, 2.0);
            // The right corner 0.5 is below the left corner 6.0, so the frame crosses 2π. Its span
            // is 0.5 + 2π − 6.0 ≈ 0.783, not a negative value.
            acrossNorth.SetOppositeCorners(V(6.0, 0.5), V(0.5, 1.5));
            var complementary = new FrameRectangularComplementary(0.2, 2.0);
            // With the same corners 1.0 and 2.5, the complementary frame spans the rest of the
            // turn: 2π − 1.5 ≈ 4.783.
            complementary.SetOppositeCorners(V(1.0, 0.5), V(2.5, 1.5));
            var empty = new FrameRectangular(0.2, 2.0);
            // Equal horizontal angles give a zero-width frame, which IsValid reports as false.
            empty.SetOppositeCorners(V(1.0, 0.5), V(1.0, 1.5));

            Assert.Equal(0.5 + TwoPi - 6.0, acrossNorth.HorizontalSpan, 12);
            Assert.Equal(TwoPi - 1.5, complementary.HorizontalSpan, 12);
            // A rectangular frame whose corners were never set spans a full turn.
            Assert.Equal(TwoPi, new FrameRectangular(0.2, 2.0).HorizontalSpan, 12);
            Assert.False(empty.IsValid);
        }

        [Fact]
        public void VerticalLimitsAreChecked()
        {
            // The test expects these to be refused: a start below 0, a start or end of 3.2 (just
            // above π), an end below 0, and a start greater than the end.
            Assert.Throws<ArgumentOutOfRangeException>(() => new FrameFull(-0.1, 1.0));
            Assert.Throws<ArgumentOutOfRangeException>(() => new FrameFull(3.2, 3.2));
            Assert.Throws<ArgumentOutOfRangeException>(() => new FrameFull(0.0, -0.1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new FrameFull(0.0, 3.2));
            Assert.Throws<ArgumentOutOfRangeException>(() => new FrameFull(1.0, 0.5));
        }

        [Fact]
        public void VerticesAreChecked()
        {
            // The vertex checks use both general angle ranges and this frame's own vertical limits
            // of 0.2 to 2.0.
            var frame = new FrameBase(0.2, 2.0);

            // A default HaVaAngles gives an ArgumentException of its own, separate from the range
            // errors.
            Assert.Throws<ArgumentException>(() => frame.EnsureVertexIsValid(default(HaVaAngles)));
            Assert.Throws<ArgumentOutOfRangeException>(() => frame.EnsureVertexIsValid(V(-0.1, 1.0)));
            // A horizontal angle of exactly 4π is accepted, as the last call in this test shows,
            // but 4π + 0.1 is not, so vertices may lie in a second turn.
            Assert.Throws<ArgumentOutOfRangeException>(() => frame.EnsureVertexIsValid(V(4 * Math.PI + 0.1, 1.0)));
            Assert.Throws<ArgumentOutOfRangeException>(() => frame.EnsureVertexIsValid(V(1.0, -0.1)));
            Assert.Throws<ArgumentOutOfRangeException>(() => frame.EnsureVertexIsValid(V(1.0, 3.2)));
            // Vertical angles of 0.1 and 2.1 are inside 0..π but outside this frame's 0.2..2.0,
            // and are refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => frame.EnsureVertexIsValid(V(1.0, 0.1)));
            Assert.Throws<ArgumentOutOfRangeException>(() => frame.EnsureVertexIsValid(V(1.0, 2.1)));
            Assert.Throws<ArgumentException>(() => frame.EnsureSuccessiveVerticesAreValid(V(1.0, 1.0), default(HaVaAngles)));
            // The horizontal gap between 0.1 and 6.5 is 6.4, which exceeds 2π ≈ 6.283, and this
            // pair is expected to be refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => frame.EnsureSuccessiveVerticesAreValid(V(0.1, 1.0), V(6.5, 1.0)));
            frame.EnsureVertexIsValid(V(4 * Math.PI, 2.0));
        }

        [Fact]
        public void PolygonalFramesCheckTheirVertexList()
        {
            var frame = new FramePlanar(0.2, 2.0);

            // A null list gives ArgumentNullException and a two-vertex list gives
            // ArgumentException. A vertex at vertical 2.5, beyond the 2.0 limit, gives an
            // out-of-range error.
            Assert.Throws<ArgumentNullException>(() => frame.VertexList = null);
            Assert.Throws<ArgumentException>(() => frame.VertexList = new[] { V(1.0, 0.5), V(2.0, 1.5) });
            Assert.Throws<ArgumentOutOfRangeException>(() => frame.VertexList = new[] { V(1.0, 0.5), V(2.0, 2.5), V(1.5, 1.0) });
            // The steps 0.1→3.0 (2.9) and 3.0→6.5 (3.5) are each under 2π, yet the list is
            // refused; its vertices span 6.4, which is more than 2π.
            Assert.Throws<ArgumentOutOfRangeException>(() => frame.VertexList = new[] { V(0.1, 0.5), V(3.0, 0.5), V(6.5, 0.5) });
            // After every assignment is refused, the list stays empty, there is no bounding frame
            // and the span is NaN.
            Assert.Empty(frame.VertexList);
            Assert.Null(frame.BoundingFrame);
            Assert.Equal(double.NaN, frame.HorizontalSpan);
        }

        [Fact]
        public void PolygonalFrameGivesItsBoundingFrameAndSpans()
        {
            // The bounding frame is the minimum and maximum of the vertex angles: horizontal 1.0
            // to 2.0 and vertical 0.5 to 1.8.
            var frame = new FramePolygonal(0.2, 2.0) { VertexList = new[] { V(1.0, 0.5), V(2.0, 1.5), V(1.5, 1.8) } };
            // For horizontal angles 0.2, 0.3 and 6.0, the box runs from 6.0 to 0.3 + 2π, a width
            // of about 0.583. The other choice, 0.2 to 6.0, would be 5.8 wide.
            var acrossNorth = new FramePolygonal(0.2, 2.0) { VertexList = new[] { V(0.2, 0.5), V(0.3, 1.0), V(6.0, 1.5) } };
            // All horizontal angles here exceed 2π, and the box is expected one turn lower, from
            // 7.0 − 2π to 8.0 − 2π.
            var secondTurn = new FramePolygonal(0.2, 2.0) { VertexList = new[] { V(7.0, 0.5), V(7.5, 1.0), V(8.0, 1.5) } };

            AssertCorners(frame.BoundingFrame, 1.0, 0.5, 2.0, 1.8);
            Assert.Equal(1.0, frame.HorizontalSpan, 12);
            Assert.Equal(1.3, frame.VerticalSpan, 12);
            AssertCorners(acrossNorth.BoundingFrame, 6.0, 0.5, 0.3 + TwoPi, 1.5);
            Assert.Equal(0.3 + TwoPi - 6.0, acrossNorth.HorizontalSpan, 12);
            AssertCorners(secondTurn.BoundingFrame, 7.0 - TwoPi, 0.5, 8.0 - TwoPi, 1.5);
        }

        [Fact]
        public void PolygonAroundTheZenithIsBoundedByAFullTurn()
        {
            // Four vertices a quarter turn apart, all at vertical 0.3, are expected to give a
            // full-turn box. The box runs vertically from 0.3 down to the frame's end limit of
            // 1.0.
            var frame = new FramePolygonal(0.0, 1.0)
            {
                VertexList = new[] { V(0.0, 0.3), V(Math.PI / 2, 0.3), V(Math.PI, 0.3), V(3 * Math.PI / 2, 0.3) }
            };
            // Going forward, the steps 1→3→5 are 2 each, 5→0.5 wraps by 0.5 + 2π − 5 ≈ 1.783, and
            // 0.5→1 is 0.5. These add up to one full turn, so this box is also 0 to 2π.
            var endingNearItsStart = new FramePolygonal(0.0, 1.0)
            {
                VertexList = new[] { V(1.0, 0.3), V(3.0, 0.3), V(5.0, 0.3), V(0.5, 0.3) }
            };

            AssertCorners(frame.BoundingFrame, 0.0, 0.3, TwoPi, 1.0);
            Assert.Equal(TwoPi, frame.HorizontalSpan, 12);
            AssertCorners(endingNearItsStart.BoundingFrame, 0.0, 0.3, TwoPi, 1.0);
        }

        [Fact]
        public void DomeFullAndRingFramesGiveTheirBoundingFrameAndSpans()
        {
            // A dome's box is expected to end halfway between its limits: (0 + 2)/2 = 1.0, and for
            // the raised dome (1.0 + 1.5)/2 = 1.25.
            var dome = new FrameDome(0.0, 2.0);
            var raisedDome = new FrameDome(1.0, 1.5);
            var full = new FrameFull(0.2, 2.0);
            var ring = new FrameRing(0.5, 1.5);

            AssertCorners(dome.BoundingFrame, 0.0, 0.0, TwoPi, 1.0);
            Assert.Equal(TwoPi, dome.HorizontalSpan, 12);
            Assert.Equal(1.0, dome.VerticalSpan, 12);
            AssertCorners(raisedDome.BoundingFrame, 0.0, 1.0, TwoPi, 1.25);
            // A full frame keeps its own limits, so its vertical span is 2.0 − 0.2 = 1.8 and its
            // horizontal span is a full turn.
            AssertCorners(full.BoundingFrame, 0.0, 0.2, TwoPi, 2.0);
            Assert.Equal(TwoPi, full.HorizontalSpan, 12);
            Assert.Equal(1.8, full.VerticalSpan, 12);
            AssertCorners(ring.BoundingFrame, 0.0, 0.5, TwoPi, 1.5);
            // Changing StartVerticalAngle afterwards changes the span: 1.5 − 0.8 = 0.7.
            ring.StartVerticalAngle = 0.8;
            Assert.Equal(TwoPi, ring.HorizontalSpan, 12);
            Assert.Equal(0.7, ring.VerticalSpan, 12);
        }

        [Fact]
        public void FramesAreEqualByTypeAndValues()
        {
            // Frames are expected to be equal only when their type and values match. Different
            // corners, vertex lists or limits make them unequal, and so do related types such as
            // complementary vs rectangular, planar vs polygonal, or ring vs full. Null never
            // counts as equal.
            var rectangular = new FrameRectangular(0.2, 2.0);
            var sameRectangular = new FrameRectangular(0.2, 2.0);
            var otherCorners = new FrameRectangular(0.2, 2.0);
            otherCorners.SetOppositeCorners(V(1.0, 0.5), V(2.5, 1.5));
            var vertices = new[] { V(1.0, 0.5), V(2.0, 1.5), V(1.5, 1.8) };
            var polygonal = new FramePolygonal(0.2, 2.0) { VertexList = vertices };

            Assert.True(rectangular.Equals(sameRectangular));
            Assert.False(rectangular.Equals(otherCorners));
            Assert.False(rectangular.Equals(new FrameRectangularComplementary(0.2, 2.0)));
            Assert.False(rectangular.Equals(null));
            // These two polygonal frames are built from the same array. Changing one vertical
            // angle from 1.8 to 1.7 makes a frame unequal.
            Assert.True(polygonal.Equals(new FramePolygonal(0.2, 2.0) { VertexList = vertices }));
            Assert.False(polygonal.Equals(new FramePolygonal(0.2, 2.0) { VertexList = new[] { V(1.0, 0.5), V(2.0, 1.5), V(1.5, 1.7) } }));
            Assert.False(polygonal.Equals(new FramePlanar(0.2, 2.0) { VertexList = vertices }));
            Assert.True(new FrameFull(0.2, 2.0).Equals(new FrameFull(0.2, 2.0)));
            Assert.False(new FrameFull(0.2, 2.0).Equals(new FrameFull(0.2, 1.9)));
            Assert.False(new FrameFull(0.2, 2.0).Equals(new FrameRing(0.2, 2.0)));
            Assert.True(new FrameRing(0.2, 2.0).Equals(new FrameRing(0.2, 2.0)));
        }
    }
}

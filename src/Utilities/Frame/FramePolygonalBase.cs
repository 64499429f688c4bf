/*
 * Stores a closed polygon of horizontal/vertical angle pairs and derives a rectangular bounding
 * frame from it. The VertexList setter validates its input before replacing the stored array: it
 * must be non-null, have at least three vertices, pass the FrameBase checks on each vertex and
 * each consecutive pair, and span at most 2π horizontally. The getter returns a copy.
 * BoundingFrame combines ComputeLimits with a winding test for polygons around the pole and a
 * re-centring step for polygons that cross the 0/2π seam. Subclasses supply only FrameType.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A base polygon frame class
    /// </summary>
    public abstract class FramePolygonalBase : FrameBase, IFramePolygonal
    {
        /// <summary>
        /// Starts empty and is only ever replaced as a whole by the setter, so callers never hold
        /// the stored array.
        /// </summary>
        private HaVaAngles[] _vertexList;

        /// <inheritdoc />
        public abstract FrameType FrameType { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FramePolygonalBase"/> class.
        /// </summary>
        protected FramePolygonalBase(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
            _vertexList = Array.Empty<HaVaAngles>();
        }

        /// <inheritdoc />
        public ICollection<HaVaAngles> VertexList
        {
            // Clone gives a separate array, so changing items in the returned collection does not
            // alter the frame.
            get => (ICollection<HaVaAngles>)_vertexList.Clone();
            set
            {
                EnsurePolygonIsValid(value);
                ComputeLimits(value, out var haMin, out _, out var haMax, out _);
                // Rejects a horizontal extent over a full turn. Vertices at 0 and 6.5 give 6.5 −
                // 2π ≈ 0.22, which is above double.Epsilon, so the setter throws. All checks run
                // before assignment, so failed input leaves the old vertices in place.
                if (haMax - haMin - 2 * Math.PI > double.Epsilon)
                {
                    throw new ArgumentOutOfRangeException(nameof(VertexList), 
                        $"Horizontal span is bigger than 2Pi. Value:{haMax - haMin}");
                }
                _vertexList = new HaVaAngles[value.Count];
                value.CopyTo(_vertexList, 0);
            }
        }

        private void EnsurePolygonIsValid(ICollection<HaVaAngles> value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(VertexList));
            }
            if (value.Count < 3)
            {
                throw new ArgumentException($"A polygon frame should consist of at least 3 vertices.");
            }

            HaVaAngles? previousVertex = null;
            foreach (var vertex in value)
            {
                EnsureVertexIsValid(vertex);
                // The first vertex has no predecessor, so it is paired with itself; each later
                // vertex is checked against the one before it.
                EnsureSuccessiveVerticesAreValid(vertex, previousVertex ?? vertex);
                previousVertex = vertex;
            }
        }

        /// <inheritdoc />
        public IFrameRectangular? BoundingFrame
        {
            get
            {
                // Occurs only before any vertices were set; HorizontalSpan and VerticalSpan then
                // become NaN.
                if (_vertexList.Length == 0)
                {
                    return null;
                }

                ComputeLimits(_vertexList,
                    out var haMin, out var vaMin, out var haMax, out var vaMax);
                
                // A polygon that winds around the pole covers every horizontal angle, so the box
                // is widened to the full circle and extended down to VerticalLimitMax.
                if (IsZenithOrNadirIncluded(_vertexList))
                {
                    haMin = 0;
                    haMax = 2 * Math.PI;
                    vaMax = VerticalLimitMax;
                }

                if (haMin > 2*Math.PI)
                {
                    haMin -= 2*Math.PI;
                    haMax -= 2*Math.PI;
                }
                
                // When the span lies between π and 2π, the angles are remapped into [split, split
                // + 2π) and the limits recomputed, so a polygon crossing the seam gets a narrow
                // box. For example, 0.1, 0.2 and 6.1 give a span of 6.0; split ≈ 3.24 maps them to
                // 6.38, 6.48 and 6.1, so the box runs from 6.1 to 6.48.
                if (haMax - haMin > Math.PI && haMax - haMin < 2 * Math.PI)
                {
                    var split = haMin + Math.PI;
                    ComputeLimits(Array.ConvertAll(_vertexList, v => new HaVaAngles(split + (v.HorizontalAngle - split + 4 * Math.PI) % (2 * Math.PI), v.VerticalAngle)),
                        out var westMin, out _, out var eastMax, out _);
                    if (haMax - 2 * Math.PI < 0)
                    {
                        (haMin, haMax) = (westMin, eastMax);
                    }
                    else
                    {
                        (haMin, haMax) = (westMin - 2 * Math.PI, eastMax - 2 * Math.PI);
                    }
                }

                var frame = new FrameRectangular(this);
                frame.SetOppositeCorners(
                    new HaVaAngles(haMin, vaMin),
                    new HaVaAngles(haMax, vaMax));
                return frame;
            }
        }

        /// <inheritdoc />
        public double HorizontalSpan => BoundingFrame?.HorizontalSpan ?? double.NaN;
        /// <inheritdoc />
        public double VerticalSpan => BoundingFrame?.VerticalSpan ?? double.NaN;

        /// <inheritdoc />
        public override bool Equals(IFrame? other)
        {
            if (!base.Equals(other)) return false;

            if (FrameType != other!.FrameType) return false;

            if (other is not FramePolygonalBase polygonFrame) return false;

            // Vertices are compared in stored order, so the same polygon listed from a different
            // starting vertex is not equal.
            if (polygonFrame.VertexList.Count != _vertexList.Length) return false;

            var e = _vertexList.GetEnumerator();
            var e2 = polygonFrame.VertexList.GetEnumerator();

            while (e.MoveNext() && e2.MoveNext())
            {
                if (e.Current != null && !e.Current.Equals(e2.Current))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Computes a 2D bounding rectangle around a collection of vertices
        /// </summary>
        /// <param name="vertexList">Collection of the vertice</param>
        /// <param name="haMin">Output: the left most horizontal angle of a vertex</param>
        /// <param name="vaMin">Output: the top vertical angle of a vertex</param>
        /// <param name="haMax">Output: the right most horizontal angle of a vertex</param>
        /// <param name="vaMax">Output: the bottom vertical angle of a vertex</param>
        public static void ComputeLimits(IEnumerable<HaVaAngles> vertexList,
            out double haMin, out double vaMin, out double haMax, out double vaMax)
        {
            // The seeds lie beyond the expected ranges, so the first vertex replaces them. Empty
            // input returns the seeds unchanged, with haMin 4π greater than haMax 0.
            haMin = 4 * Math.PI;
            haMax = 0;
            vaMin = Math.PI;
            vaMax = 0;
            foreach (var vertex in vertexList)
            {
                if (vertex.HorizontalAngle < haMin) haMin = vertex.HorizontalAngle;
                if (vertex.VerticalAngle < vaMin) vaMin = vertex.VerticalAngle;
                if (vertex.HorizontalAngle > haMax) haMax = vertex.HorizontalAngle;
                if (vertex.VerticalAngle > vaMax) vaMax = vertex.VerticalAngle;
            }
        }

        private static bool IsZenithOrNadirIncluded(IEnumerable<HaVaAngles> vertexList)
        {
            var previousVertex = 0.0;
            var firstVertex = 0.0;
            var distance = 0.0;
            var firstTime = true;
            foreach (var vertex in vertexList)
            {
                if (firstTime)
                {
                    previousVertex = vertex.HorizontalAngle;
                    firstVertex = vertex.HorizontalAngle;
                    firstTime = false;
                }
                else
                {
                    // IEEERemainder wraps each signed horizontal step into [−π, π], so a step
                    // across the 0/2π seam counts as a short move.
                    distance += Math.IEEERemainder(vertex.HorizontalAngle - previousVertex, 2 * Math.PI);
                    previousVertex = vertex.HorizontalAngle;
                }
            }
            // Adds the closing step from the last vertex back to the first. For example, 0, π/2, π
            // and 3π/2 sum to 2π, giving true; 0, 0.2 and 0.1 sum to 0, giving false.
            distance += Math.IEEERemainder(firstVertex - previousVertex, 2 * Math.PI);

            return Math.Abs(distance) > Math.PI;
        }
    }
}

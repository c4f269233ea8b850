using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Collections
{
    /// <summary>
    /// Points kept in order: an outline, or a line through three points (a roof's rain line);
    /// as a point it is its first point.
    /// </summary>
    public class PointStorage : IEnumerable<Vector3d>
    {
        readonly List<Vector3d> points;

        PointStorage(int capacity)
        {
            points = new List<Vector3d>(capacity);
        }

        /// <summary>
        /// An empty storage made ready for the given number of points.
        /// </summary>
        public static PointStorage CreateUsePool(int capacity) => new PointStorage(capacity);

        /// <summary>
        /// The line through three points, in their order.
        /// </summary>
        public static PointStorage Get3(Vector3d p1, Vector3d p2, Vector3d p3)
        {
            var storage = new PointStorage(3);
            storage.Concat(new[] { p1, p2, p3 });
            return storage;
        }

        public Vector3d this[int index] => points[index];

        public int Count => points.Count;

        /// <summary>
        /// Adds the points after the ones held.
        /// </summary>
        public void Concat(IEnumerable<Vector3d> added) => points.AddRange(added);

        /// <summary>
        /// Whether the line runs smoothly through its points (true) or straight from one to the next.
        /// </summary>
        public bool IsFourierInterpolate { get; set; } = true;

        /// <summary>
        /// The rain line's length, point to point.
        /// </summary>
        public double RoofRainLineCalcLength => points.Zip(points.Skip(1), (a, b) => a.DistanceTo(b)).Sum();

        /// <summary>
        /// The length the rain line has to have (set by its designer).
        /// </summary>
        public double RoofRainLineNeededLength { get; set; }

        /// <summary>
        /// The plane through the first three points.
        /// </summary>
        public PlaneD PointPlane() => new PlaneD(points[0], points[1], points[2]);

        /// <summary>
        /// The first point lying on the plane, or the point given when none does.
        /// </summary>
        public Vector3d GetFirstPointWithPlane(PlaneD plane, Vector3d otherwise)
        {
            foreach (var p in points)
                if (System.Math.Abs(plane.Distance(p)) < 1e-6)
                    return p;
            return otherwise;
        }

        public static implicit operator Vector3d(PointStorage storage) => storage[0];

        public IEnumerator<Vector3d> GetEnumerator() => points.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Models;

// Members CutElement.CalculateCut uses: the cut frame as a line and a ray with its axes, the
// cut's frame, and the model's surfaces.
namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public static class Pi
    {
        public const double pi = System.Math.PI;
    }

    public abstract partial class Cut
    {
        /// <summary>
        /// The cut's first cut frame.
        /// </summary>
        public CutElements.CutFrame CutFrame => GetCutFrames().FirstOrDefault();
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    /// <summary>
    /// An element along a line: its point at a length along it from its start, and its length.
    /// </summary>
    public interface Line
    {
        Vector3d PointAt(double length);

        double Length { get; }
    }

    public partial class CutFrame : Line
    {
        public IContainModel CutedElement => CuttedElement;

        public Vector3d ElementVector => Frame.DirectionX;

        public OrientationSystem ElementCoordinateSystem => Frame.Orientation;

        /// <summary>
        /// The frame's axis from its other end towards its end nearest the cut (its start where
        /// none is given).
        /// </summary>
        public RayD Ray => ClosestInitialLineStartOrEnd.IsEquals(Frame.DrawStart) ? new RayD(Frame.DrawEnd, -Frame.DirectionX, Frame.Length) : new RayD(Frame.DrawStart, Frame.DirectionX, Frame.Length);

        public Vector3d PointAt(double length) => Frame.DrawStart + Frame.DirectionX * length;

        public double Length => Frame.Length;
    }
}

namespace ZENTEZO.Structures
{
    public partial struct OrientationSystem
    {
        /// <summary>
        /// The system's axis along the element's length (x) and across its height (z).
        /// </summary>
        public Vector3d OrigonalL => new Vector3d(XAxis.X, XAxis.Y, XAxis.Z);

        public Vector3d OrigonalH => new Vector3d(ZAxis.X, ZAxis.Y, ZAxis.Z);
    }
}

namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// A model's surfaces in clusters (each bounding surface its own).
    /// </summary>
    public class ModelSurface
    {
        public ModelSurfaceCluster[] SelfSurfaces { get; }

        public ModelSurface(ConnectionSurface[] surfaces)
        {
            SelfSurfaces = surfaces.Select(x => new ModelSurfaceCluster(x)).ToArray();
        }
    }

    public class ModelSurfaceCluster
    {
        private readonly ConnectionSurface[] surfaces;

        public ModelSurfaceCluster(params ConnectionSurface[] surfaces)
        {
            this.surfaces = surfaces;
        }

        public ConnectionSurface[] GetSurfaceCluster() => surfaces;
    }

    public abstract partial class Model
    {
        /// <summary>
        /// The faces of the model's solid (a member framing into a column's web stops at the web,
        /// not at its section box); where it has none, its bounding surfaces.
        /// </summary>
        public ModelSurface GetModelSurface() => new ModelSurface(GetOuterSolid()?.Faces
            .Select(f => new ConnectionSurface { Points = f.Bound.Points, Normal = f.Normal }).ToArray() ?? GetBoundingPlanesAll() ?? new ConnectionSurface[0]);
    }

    public partial class ConnectionSurface
    {
        /// <summary>
        /// The surface's plane through its first point.
        /// </summary>
        public PlaneD MainPlane => new PlaneD(Points[0], Normal);

        public Vector3d Point => Points[0];

        public Vector3d Vector1 => Normal;

        /// <summary>
        /// The surface moved along the plane's normal by the change.
        /// </summary>
        public ConnectionSurface GetLocalPlaneWithChange(PlaneD plane, float change)
        {
            var move = plane.Normal.Normalize() * change;
            return new ConnectionSurface(Points.Select(x => x + move).ToArray()) { Normal = Normal };
        }

        /// <summary>
        /// True when the point lies on the surface's plane and within its outline (tolerance
        /// apart).
        /// </summary>
        public bool IsLocated(Vector3d point, double tolerance)
        {
            var n = Normal.Normalize();
            if (System.Math.Abs((point - Points[0]).Dot(n)) > tolerance)
                return false;
            var sides = Points.Select((p, i) => (Points[(i + 1) % Points.Length] - p).Cross(point - p).Dot(n)).ToArray();
            return sides.All(x => x >= -tolerance) || sides.All(x => x <= tolerance);
        }
    }

    public static class CutPointExtensions
    {
        /// <summary>
        /// The distance between the points.
        /// </summary>
        public static double DotDistance(this Vector3d point, Vector3d other) => point.DistanceTo(other);

        public static double DotProduct(this Vector3d vector, Vector3d other) => vector.Dot(other);
    }
}

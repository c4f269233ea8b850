using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

// What CutElement.CalculateCut and its intersect call: a frame's modelling line, points and lines
// along it, the model's construction surfaces and a ray through a model's solid.
namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    public abstract partial class CutElement
    {
        public abstract Model GetModel();

        public abstract IContainModel GetElement();

        public abstract float GetTotalBoundOfset();

        private static void intersectinner(CutElement boundpart, RayD r12, float boundofset, Model modelse, out double t_iç, out ConnectionSurface consurfiç, out Vector3d? v_iç, double minangle)
            => intersect(boundpart, r12, boundofset, modelse, out t_iç, out consurfiç, out v_iç, minangle);
    }

    /// <summary>
    /// A point of a cut's lines.
    /// </summary>
    public class PointD
    {
        private readonly Vector3d point;

        public PointD(Vector3d point) => this.point = point;

        public static implicit operator Vector3d(PointD p) => p.point;
        public static PointD operator -(PointD a, PointD b) => new PointD(a.point - b.point);

        public double Length() => point.Length;
        public PointD Normalize() => new PointD(point.Normalize());
        public Vector3d ToVector3d() => point;
    }

    /// <summary>
    /// A line through P0 along Direction.
    /// </summary>
    public class LineD
    {
        public LineD(PointD p0, PointD direction)
        {
            P0 = p0;
            Direction = direction;
        }

        public PointD P0 { get; }
        public Vector3d Direction { get; }
    }

    /// <summary>
    /// Where a ray meets a modelling line: the point and the ray's parameter there.
    /// </summary>
    public class LineIntersection
    {
        public LineIntersection(PointD point, double t)
        {
            PointD = point;
            this.t = t;
        }

        public PointD PointD { get; }
        public double t { get; }
    }

    /// <summary>
    /// A frame's axis from its start to its end, w running 0 to 1 along it; its normal is the
    /// frame's local z.
    /// </summary>
    public class ModelingLine
    {
        public ModelingLine(Vector3d start, Vector3d end, Vector3d normal)
        {
            PointStart = start.ToPointD();
            PointEnd = end.ToPointD();
            Normal = normal.ToPointD();
        }

        public PointD PointStart { get; }
        public PointD PointEnd { get; }
        public PointD Normal { get; }
        public double Length => (PointEnd - PointStart).Length();
        public LineD getline => new LineD(PointStart, PointEnd - PointStart);

        public PointD PointToWorldCoord(double w) => (PointStart + (PointEnd - PointStart).ToVector3d() * w).ToPointD();
        public PointD PointD(double w) => PointToWorldCoord(w);

        /// <summary>
        /// The w of the line shortened at its start (or end) by the fraction w of its length.
        /// </summary>
        public double DecreaseByStartW(double w) => w;
        public double DecreaseByEndW(double w) => 1 - w;

        /// <summary>
        /// Where the ray's line crosses this line between its ends; null where they miss or run
        /// parallel.
        /// </summary>
        public LineIntersection Intersection(RayD ray)
        {
            var axis = new RayD(PointStart, PointEnd - PointStart);
            var p = axis.Intersection(ray);
            var q = ray.Intersection(axis);
            if (p == null || q == null || (p.Value - q.Value).Length > ConstantsD.Tolerance)
                return null;
            var w = (p.Value - PointStart).Dot(axis.Direction) / axis.Direction.LengthSquared;
            if (w < -ConstantsD.Tolerance / Length || w > 1 + ConstantsD.Tolerance / Length)
                return null;
            return new LineIntersection(p.Value.ToPointD(), (q.Value - ray.Origin).Dot(ray.Direction) / ray.Direction.LengthSquared);
        }
    }

    /// <summary>
    /// The angles at which bound frames meet the frames about them, and the pairs' numbers.
    /// </summary>
    public static class REPORT
    {
        public static List<double> Angles { get; } = new List<double>();
        public static List<(int, int)> AnglesAdderss { get; } = new List<(int, int)>();
    }

    public static class CutPointExtensions
    {
        public static PointD ToPointD(this Vector3d point) => new PointD(point);
        public static PointD ToPointD(this NodeSt node) => new PointD(node.NodeLocation);
    }
}

namespace ZENTEZO.Graphics
{
    public static class ConstantsF
    {
        public const float Tolerance = 1e-4f;
    }

    public static class ConstantsD
    {
        public const double Tolerance = 1e-6;

        /// <summary>
        /// The point of line a nearest to line b (P0) and how far apart the lines are there (P1);
        /// null where they run parallel.
        /// </summary>
        public static (Vector3d P0, double P1)? IntersectLines(LineD a, LineD b)
        {
            var p = new RayD(a.P0, a.Direction).Intersection(new RayD(b.P0, b.Direction));
            var q = new RayD(b.P0, b.Direction).Intersection(new RayD(a.P0, a.Direction));
            if (p == null || q == null)
                return null;
            return (p.Value, (p.Value - q.Value).Length);
        }
    }
}

namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// Where a ray goes into a model's solid (Key) and out of it (t2), and the face it leaves by.
    /// </summary>
    public class ModelRayIntersection
    {
        public double Key { get; set; }
        public double t2 { get; set; }
        public ConnectionSurface tag2 { get; set; }
    }

    /// <summary>
    /// The frames about a model's element and the surfaces a cut makes along its edges.
    /// </summary>
    public class ModelConstruction
    {
        private readonly Model model;

        public ModelConstruction(Model model) => this.model = model;

        public IEnumerable<object> Peritoreis => (model as FrameModel)?.Frame?.Structure?.Frames.OfType<Frame>() ?? Enumerable.Empty<Frame>();

        public ConnectionSurface CreateSurface(ZENTEZO.SolidL.Edge edge) => new ConnectionSurface { Points = edge.Points };
    }

    public abstract partial class Model
    {
        public ModelConstruction GetModelConstructionLocal => new ModelConstruction(this);

        /// <summary>
        /// The stretches of the ray inside the model's solid: its faces the ray crosses in order,
        /// each going in paired with the next coming out.
        /// </summary>
        public List<ModelRayIntersection> Intersect(RayD ray)
        {
            var hits = new List<(double t, ConnectionSurface face)>();
            foreach (var face in GetModelSurface().SelfSurfaces.SelectMany(x => x.GetSurfaceCluster()))
            {
                var along = ray.Direction.Dot(face.Normal);
                if (System.Math.Abs(along) < 1e-12)
                    continue;
                var t = (face.Point - ray.Origin).Dot(face.Normal) / along;
                if (face.IsLocated(ray.GetPoint(t), 1e-6) && hits.All(x => System.Math.Abs(x.t - t) > 1e-9))
                    hits.Add((t, face));
            }
            hits.Sort((a, b) => a.t.CompareTo(b.t));
            var result = new List<ModelRayIntersection>();
            for (int i = 0; i + 1 < hits.Count; i += 2)
                result.Add(new ModelRayIntersection { Key = hits[i].t, t2 = hits[i + 1].t, tag2 = hits[i + 1].face });
            return result;
        }
    }

    public partial class ConnectionSurface
    {
        /// <summary>
        /// The face of a model the surface was cut along.
        /// </summary>
        public ConnectionSurface MC { get; private set; }

        public ConnectionSurface GetConSurfWire() => this;

        public void SetMC(ConnectionSurface face) => MC = face;
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        public ModelingLine ModelingLine => new ModelingLine(DrawStart, DrawEnd, DirectionZ);

        public Model ParentModel => GetModel();

        public int PostNumber => ID;
    }
}

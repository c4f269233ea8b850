using System;
using System.Linq;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;

// The profile and sweep helpers the steel plates (SteelPlateNew) and scaffold planks
// (celikiskelekalası) build their bodies and entities with: planar profiles, the bodies between
// them, and the entity of an element's solids.
namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    /// <summary>
    /// A planar outline (Points, an open loop) with its holes.
    /// </summary>
    public class Surface
    {
        public Vector3d[] Points;
        public Vector3d[][] Holes;

        public Surface() : this(new Vector3d[0]) { }

        public Surface(Vector3d[] points, Vector3d[][] holes = null)
        {
            Points = points ?? new Vector3d[0];
            Holes = holes ?? new Vector3d[0][];
        }

        public Vector3d Normal => Sheetings.Profiles.Curve.LoopNormal(Points);

        public SolidL.Wire OuterWire => new SolidL.Wire(Points);

        /// <summary>
        /// The outline's highest edge (the greatest mean height; the first of equal ones), from
        /// its start to its end.
        /// </summary>
        public Vector3d UpperEdge => Enumerable.Range(0, Points.Length)
            .OrderByDescending(i => Math.Round(Points[i].z + Points[(i + 1) % Points.Length].z, 9))
            .Select(i => Points[(i + 1) % Points.Length] - Points[i]).First();

        /// <summary>
        /// Whether the point, taken onto this surface's plane, is inside the first wire and
        /// outside the others.
        /// </summary>
        public bool IsPointInside(Vector3d point, SolidL.Wire[] wires)
        {
            return wires.Select((w, i) => Inside(point, w.Points) == (i == 0)).All(x => x);
        }

        bool Inside(Vector3d point, Vector3d[] loop)
        {
            var n = Normal;
            var u = Math.Abs(n.z) < 0.9 ? n.Cross(new Vector3d(0, 0, 1)).Normalize() : n.Cross(new Vector3d(1, 0, 0)).Normalize();
            var v = n.Cross(u);
            bool inside = false;
            for (int i = 0, j = loop.Length - 1; i < loop.Length; j = i++)
            {
                double xi = (loop[i] - point).Dot(u), yi = (loop[i] - point).Dot(v), xj = (loop[j] - point).Dot(u), yj = (loop[j] - point).Dot(v);
                if ((yi > 0) != (yj > 0) && xi - yi * (xj - xi) / (yj - yi) > 0)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>
        /// The outline's points, about which its centre is taken.
        /// </summary>
        public Vector3d[] SurfaceCenterPoint => Points;

        /// <summary>
        /// The surface's outer wire, or its inner one (its first hole; the outer where it has none).
        /// </summary>
        public SolidL.Wire SearchWire(Wire.SearchWirePosition position)
        {
            return new SolidL.Wire(position == Wire.SearchWirePosition.Inner && Holes.Length > 0 ? Holes[0] : Points);
        }

        /// <summary>
        /// The surface the wire bounds.
        /// </summary>
        public static Surface CreateSurfaceProfileEntity(Wire wire) => new Surface(wire.Points);

        /// <summary>
        /// The tubes of the given radius along the holes' edges, drawn as one entity.
        /// </summary>
        public SurfaceEntity CreateTechDrawmingTube(double radius, EntitiyTexture2d texture, Vector3d textureoffset)
        {
            var tubes = Holes.SelectMany(h => h.Select((p, i) => Sheetings.Profiles.Curve.Tube(p, h[(i + 1) % h.Length], radius))).ToArray();
            return new SurfaceEntity(Solid.CombineAll(tubes));
        }

        /// <summary>
        /// The closed profile of the points, once starting at each of its points. Two points with
        /// a normal give the circle about the normal centred on the first through the second.
        /// </summary>
        public static Sheetings.Profiles.Curve[] CreateSurfaceProfile(Vector3d[] points, Vector3d normal = default, Vector3d[][] holes = null)
        {
            var loop = points;
            if (points.Length == 2 && normal.Length > 0)
            {
                var r = points[1] - points[0];
                var w = normal.Normalize().Cross(r);
                loop = Enumerable.Range(0, 16).Select(i => points[0] + r * Math.Cos(i * Math.PI / 8) + w * Math.Sin(i * Math.PI / 8)).ToArray();
            }
            var loopnormal = loop.Length > 2 ? Sheetings.Profiles.Curve.LoopNormal(loop) : normal;
            return Enumerable.Range(0, loop.Length).Select(i => new Sheetings.Profiles.Curve(CreateCyclicPossition(loop, i), loopnormal, holes)).ToArray();
        }

        /// <summary>
        /// The loop's points starting at the given position.
        /// </summary>
        public static Vector3d[] CreateCyclicPossition(Vector3d[] points, int position)
        {
            return points.Skip(position).Concat(points.Take(position)).ToArray();
        }

        /// <summary>
        /// The loop's points run backwards, starting at the given position.
        /// </summary>
        public static Vector3d[] CreateReverseCyclicPossition(Vector3d[] points, int position)
        {
            return Enumerable.Range(0, points.Length).Select(i => points[((position - i) % points.Length + points.Length) % points.Length]).ToArray();
        }

        /// <summary>
        /// The position in the loop of the point nearest the nodes' first point.
        /// </summary>
        public static int SearchCyclicPosition(Vector3d[] nodes, Vector3d[] loop)
        {
            return Enumerable.Range(0, loop.Length).OrderBy(i => loop[i].DistanceTo(nodes[0])).First();
        }

        /// <summary>
        /// The unit vector across the loop's first edge and the given direction.
        /// </summary>
        public static Vector3d CreateCrossVector(Vector3d[] loop, Vector3d direction)
        {
            return Vector3d.CreateCrossVector(loop[1] - loop[0], direction);
        }
    }
}

namespace ZENTEZO.Structures
{
    /// <summary>
    /// A planar outline with its holes (the surface of the profile helpers, under the model's
    /// namespace).
    /// </summary>
    public class Surface : StructureElements.SurfaceElements.Surface
    {
        public Surface() { }

        public Surface(Vector3d[] points, Vector3d[][] holes = null) : base(points, holes) { }
    }
}

namespace ZENTEZO.Structures.StructureElements.Sheetings.Profiles
{
    /// <summary>
    /// A closed planar profile: its points (an open loop), normal and holes.
    /// </summary>
    public class Curve
    {
        public Vector3d[] Points;
        public Vector3d Normal;
        public Vector3d[][] Holes;

        public Curve(Vector3d[] points, Vector3d normal, Vector3d[][] holes = null)
        {
            Points = points;
            Normal = normal;
            Holes = holes ?? new Vector3d[0][];
        }

        /// <summary>
        /// The count of the profile's points.
        /// </summary>
        public int Length => Points.Length;

        /// <summary>
        /// The point at the parameter t (0 to 1) along the closed loop's length.
        /// </summary>
        public Vector3d GetPoint(double t, int start)
        {
            var loop = Surface.CreateCyclicPossition(Points, start);
            var lengths = loop.Select((p, i) => p.DistanceTo(loop[(i + 1) % loop.Length])).ToArray();
            double d = t * lengths.Sum();
            int k = 0;
            while (k < loop.Length - 1 && d > lengths[k])
            {
                d -= lengths[k++];
            }
            return lengths[k] > 0 ? loop[k] + (loop[(k + 1) % loop.Length] - loop[k]) * (d / lengths[k]) : loop[k];
        }

        /// <summary>
        /// The elements as one solid.
        /// </summary>
        public static Solid CreateSolidEntities(Solid[] elements) => Solid.CombineAll(elements);

        internal static Vector3d LoopNormal(Vector3d[] loop)
        {
            var n = ModelCore.NewellSum(loop);
            return n.Length > 0 ? n.Normalize() : n;
        }

        internal static Solid Tube(Vector3d a, Vector3d b, double radius)
        {
            var axis = (b - a).Normalize();
            var u = Vector3d.CreateCrossVector(axis, Math.Abs(axis.z) < 0.9 ? new Vector3d(0, 0, 1) : new Vector3d(1, 0, 0));
            var v = axis.Cross(u);
            var ring = Enumerable.Range(0, 8).Select(i => a + u * (radius * Math.Cos(i * Math.PI / 4)) + v * (radius * Math.Sin(i * Math.PI / 4))).ToArray();
            return Solid.CreateExtrudeSolid(ring, axis, a.DistanceTo(b));
        }
    }

    /// <summary>
    /// A section swept along a profile: its type and sizes (in feet), I the depth, H the width,
    /// U1 the web and U2 the flange thickness.
    /// </summary>
    public class SweepSetData
    {
        public FiniteElements.SectionTypes Section;
        public double I;
        public double H;
        public double U1;
        public double U2;
    }

    public static class Sweep_profile
    {
        public enum ProfileTypes
        {
            WFlange,
            IProfile,
        }

        /// <summary>
        /// The body the profiles make: without a section, the body between the first two
        /// profiles (its ends; the others are its sides, which it takes from them); with one, the
        /// section swept along the first profile's first edge, its width towards the second
        /// profile.
        /// </summary>
        public static Solid[] CreateSweeP_Profiles(ProfileTypes type, SweepSetData section, int segments, params Curve[] profiles)
        {
            var depth = profiles[1].Points[0] - profiles[0].Points[0];
            if (section.I <= 0 || section.H <= 0)
            {
                return new[] { Solid.CreateExtrudeSolid(profiles[0].Points, depth, depth.Length) };
            }
            var path = profiles[0].Points[1] - profiles[0].Points[0];
            var w = depth.Normalize() * (section.H * GlobalVariables.FeetToMeter / 2);
            var d = path.Cross(depth).Normalize() * (section.I * GlobalVariables.FeetToMeter / 2);
            double web = section.U1 / section.H, flange = 1 - 2 * section.U2 / section.I;
            var shape = new[] { (1, 1), (-1, 1), (-1, flange), (-web, flange), (-web, -flange), (-1, -flange), (-1, -1), (1, -1), (1, -flange), (web, -flange), (web, flange), (1, flange) };
            var points = shape.Select(p => profiles[0].Points[0] + w * p.Item1 + d * p.Item2).ToArray();
            return new[] { Solid.CreateExtrudeSolid(points, path, path.Length) };
        }

        public static Solid[] CreateSweeP_Profiles(ProfileTypes type, SweepSetData section, int segments, Curve[] ends, Curve[] sides)
        {
            return CreateSweeP_Profiles(type, section, segments, ends.Concat(sides).ToArray());
        }
    }

    /// <summary>
    /// How an entity's parts are coloured: all in the entity's colour, or each in its own.
    /// </summary>
    public enum ColorShadingTypes
    {
        Entity,
        Element,
    }

    /// <summary>
    /// The entity of an element's solids: each added part with its layer and colour.
    /// </summary>
    public class SolidModelEntity : SurfaceEntity
    {
        public void AddStructureData(StructureElement element)
        {
            Tag = new ElementTagInfo(element);
        }

        public void AddData(SurfaceEntity part, string layer, System.Drawing.Color color, ColorShadingTypes shading = ColorShadingTypes.Entity)
        {
            part.Tag = layer;
            part.SetColor(color);
            if (shading == ColorShadingTypes.Entity)
            {
                SetColor(color);
            }
            AddSurfeceEntity(part);
        }
    }

    public static class Axis
    {
        public static Vector3d GlobalZDirection() => new Vector3d(0, 0, 1);
    }

    public static class Setting
    {
        /// <summary>
        /// The unit direction from the polyline's first point to its last.
        /// </summary>
        public static Vector3d GetDirection(Vector3d[] polyline) => (polyline[polyline.Length - 1] - polyline[0]).Normalize();

        /// <summary>
        /// The colour each finite element type is drawn in, by ZENTEZO.FiniteElements.ElementType.
        /// </summary>
        public static System.Drawing.Color[] FeColors { get; } = Enum.GetValues(typeof(FiniteElements.ElementType)).Cast<FiniteElements.ElementType>()
            .Select(t => t switch
            {
                FiniteElements.ElementType.Shell or FiniteElements.ElementType.ShellWall or FiniteElements.ElementType.Shell3D => System.Drawing.Color.SteelBlue,
                FiniteElements.ElementType.TrussLine => System.Drawing.Color.DarkGray,
                _ => System.Drawing.Color.LightGray,
            }).ToArray();
    }

    public static class SheetingProfileExtensions
    {
        /// <summary>
        /// The direction from this point to the other, at the given length.
        /// </summary>
        public static Vector3d Point_Samelength(this Vector3d point, Vector3d other, double length)
        {
            return (other - point).Normalize() * length;
        }

        /// <summary>
        /// Drops the solid's faces grouped by their bounds, so they are grouped again from its
        /// faces as they now stand.
        /// </summary>
        public static void UpdateBoundBox(this Solid solid)
        {
            solid.FaceGroup = null;
        }

        public static SurfaceEntity CreateGraphicSolid(this Solid solid) => new SurfaceEntity(solid);
    }
}

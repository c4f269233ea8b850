using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    // Members Crane.cs calls that no file declared.
    public partial class Crane
    {
        /// <summary>
        /// Brings the crane's end points into the model before it is drawn: the nodes the analysis
        /// sees are made from them on each read, so there is nothing else to load.
        /// </summary>
        void uygulamayukle()
        {
        }

        /// <summary>
        /// The solids of the crane between its two end points.
        /// </summary>
        Solid[] GetCranesSolids()
        {
            return create_cranesolids();
        }

        /// <summary>
        /// The crane group's case this crane leads (LoadCaseCrane of the group's two cranes).
        /// </summary>
        internal LoadCaseCrane LoadCase { get; set; }

        /// <summary>
        /// Its case's loads along the group's runway: this crane on the left frames, the other on
        /// the right, stepping along them.
        /// </summary>
        public void ResolveLoadsToStructure(CranemakroBase group)
        {
            LoadCase.Resolve(group.GetleftFrames(), group.GetRightFrames());
        }

        /// <summary>
        /// Its case's loads on the runway's brackets: the crane over each, the wheels within span
        /// (m) of it.
        /// </summary>
        public void ResolveBracketLoadsToStructure(CranemakroBase group, float span)
        {
            LoadCase.ResolveBrackets(span);
        }
    }

    /// <summary>
    /// Materials the drawing solids are given.
    /// </summary>
    public static class MaterialLibrary
    {
        /// <summary>
        /// Cast steel of grade St37 (crane wheels and carriages).
        /// </summary>
        public static readonly FrameSteelMaterial St37_Dokme = new FrameSteelMaterial("St37");
    }

    /// <summary>
    /// Solids of a crane's end carriages.
    /// </summary>
    public static class KrenDetailSolid
    {
        /// <summary>
        /// The carriage at one end: its web is the polygon p1-p2-p3-p4 (closed back down to p1's
        /// level) extruded across the runway along side (by the side vector's length), s1 on the
        /// side vector's side of p1 and s2 mirrored to the other.
        /// </summary>
        public static void CreateProfile(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, Vector3d up, Vector3d side, out Solid s1, out Solid s2)
        {
            var u = up.Normalize();
            var p5 = p4 - u * (p4 - p1).Dot(u);
            var polygon = new[] { p1, p2, p3, p4, p5 };
            var thickness = side.Length == 0 ? 1 : side.Length;
            s1 = Solid.CreateExtrudeSolid(polygon, side, thickness);
            s2 = Solid.CreateExtrudeSolid(polygon, -side, thickness);
        }
    }

    internal static class CraneSolidExtensions
    {
        /// <summary>
        /// The solid together with the others, as one list.
        /// </summary>
        public static Solid[] Union(this Solid solid, params Solid[] others)
        {
            return new[] { solid }.Concat(others).ToArray();
        }

        /// <summary>
        /// The solids joined into one solid.
        /// </summary>
        public static Solid Unite(this IEnumerable<Solid> solids)
        {
            return Solid.CombineAll(solids.ToArray());
        }

        /// <summary>
        /// A copy of the solid moved by (x, y, z).
        /// </summary>
        public static Solid Translate(this Solid solid, double x, double y, double z)
        {
            var copy = solid.CreateCopy();
            copy.Move(new Vector3d(x, y, z));
            return copy;
        }

        /// <summary>
        /// The box with a corner at the point, its length along length, its width along width
        /// (as far as the opposite corner reaches) and its height along up down to the opposite
        /// corner's level.
        /// </summary>
        public static Solid CreateBoxHD(this Vector3d corner, Vector3d width, Vector3d length, Vector3d up, Vector3d oppositecorner)
        {
            var w = width.Normalize();
            var u = up.Normalize();
            var diagonal = oppositecorner - corner;
            var across = w * diagonal.Dot(w);
            var height = diagonal.Dot(u);
            var basepolygon = new[] { corner, corner + length, corner + length + across, corner + across };
            return Solid.CreateExtrudeSolid(basepolygon, height < 0 ? -u : u, System.Math.Abs(height));
        }

        /// <summary>
        /// The point as the crane stores it (its end points are kept as given).
        /// </summary>
        public static Vector3d ToVectorM(this Vector3d point)
        {
            return point;
        }

        /// <summary>
        /// The point itself, as the older groups take a node's coordinates.
        /// </summary>
        public static Vector3d ToVector3D(this Vector3d point)
        {
            return point;
        }

        /// <summary>
        /// The point moved by dy along Y.
        /// </summary>
        public static Vector3d DragY(this Vector3d point, float dy)
        {
            return new Vector3d(point.X, point.Y + dy, point.Z);
        }
    }
}

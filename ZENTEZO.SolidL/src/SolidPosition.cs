using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL
{
    /// <summary>
    /// A coordinate system in the world: its origin and its x, y and z axes (the world's until
    /// moved or turned).
    /// </summary>
    public class SolidCoordinateSystem
    {
        public Vector3d Origin = Vector3d.Zero;
        public Vector3d XAxis = new Vector3d(1, 0, 0);
        public Vector3d YAxis = new Vector3d(0, 1, 0);
        public Vector3d ZAxis = new Vector3d(0, 0, 1);

        public void Translate(Vector3d move)
        {
            Origin += move;
        }

        public void SetStandartWorldVectors(Vector3d x, Vector3d y, Vector3d z)
        {
            XAxis = x.Normalize();
            YAxis = y.Normalize();
            ZAxis = z.Normalize();
        }

        /// <summary>
        /// A world point in this system's coordinates.
        /// </summary>
        public Vector3d ToLocal(Vector3d point)
        {
            var d = point - Origin;
            return new Vector3d(d.Dot(XAxis), d.Dot(YAxis), d.Dot(ZAxis));
        }
    }

    /// <summary>
    /// Where a solid stands: its coordinate system in the world.
    /// </summary>
    public class SolidPosition
    {
        public enum PositionOption
        {
            OnWorld,
        }

        public SolidPosition(PositionOption option)
        {
            Option = option;
        }

        public PositionOption Option { get; }

        public SolidCoordinateSystem WorldCoordinates { get; } = new SolidCoordinateSystem();
    }

    /// <summary>
    /// How a cut shape takes from the solid it cuts.
    /// </summary>
    public enum CutType
    {
        DifferenceConsider,
    }

    /// <summary>
    /// Polygon faces of a surface.
    /// </summary>
    public class PolySurface
    {
        public PolySurface(SolidFace[] faces)
        {
            Faces = faces;
        }

        public SolidFace[] Faces { get; }

        /// <summary>
        /// The faces' area (half the length of each bound's Newell normal, less its holes').
        /// </summary>
        public double Area() => Faces.Sum(f => f.Bound.GetAreaNormal().Length / 2 - (f.Holes ?? new Wire[0]).Sum(h => h.GetAreaNormal().Length / 2));
    }

    public partial class Solid
    {
        /// <summary>
        /// A new solid with no faces.
        /// </summary>
        public static Solid Empty => new Solid(new SolidFace[0]);

        private SolidPosition solidposition;

        /// <summary>
        /// A solid with no faces yet, standing where the position puts it.
        /// </summary>
        public Solid(SolidPosition position) : this(new SolidFace[0])
        {
            solidposition = position;
        }

        /// <summary>
        /// Where the solid stands (on the world unless given).
        /// </summary>
        public SolidPosition SolidPosition => solidposition ??= new SolidPosition(SolidPosition.PositionOption.OnWorld);

        public SolidCoordinateSystem WorldCoordinates => SolidPosition.WorldCoordinates;

        /// <summary>
        /// The solid's faces as a surface, to which faces may be added.
        /// </summary>
        public SolidSurface SolidSurface => new SolidSurface(this);

        /// <summary>
        /// The solid as a B-rep: each side of a face's bound a straight edge.
        /// </summary>
        public SolidBrep SolidBrep => this as SolidBrep ?? new SolidBrep(Faces.Select(f => new SolidFaceBrep(f.Bound.Points
            .Select((p, i) => (Curves.Curves3dBase)new CurveBrep(p, f.Bound.Points[(i + 1) % f.Bound.Points.Length])).ToArray())).ToArray());

        /// <summary>
        /// This solid less the tools, as the B-rep that remains (none when nothing does).
        /// </summary>
        public IEnumerable<SolidBrep> CutFromThis(List<SolidBrep> tools)
        {
            var rest = tools.Aggregate(this, (solid, tool) => solid.SplitSolid(tool));
            return rest.Faces?.Length > 0 ? new[] { rest.SolidBrep } : new SolidBrep[0];
        }
    }
}

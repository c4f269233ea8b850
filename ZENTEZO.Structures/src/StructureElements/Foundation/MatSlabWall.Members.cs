using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using SurfaceEntity = ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities.SurfaceEntity;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    // What MatSlabWall.cs (the fuller copy of MatSlabWall) calls.
    public partial class MatSlabWall
    {
        SurfaceLoop tangentsurface;

        /// <summary>
        /// The wall's surface: the loop of its outline, which its bound (shell curves) follows.
        /// </summary>
        public SurfaceLoop TangentSurface
        {
            get => tangentsurface ??= new SurfaceLoop(Bound?.GetPoints() ?? new Vector3d[0]);
            set => tangentsurface = value;
        }

        /// <summary>
        /// The wall's mesh nodes (its outline's nodes once meshed).
        /// </summary>
        NodeSt[] nodes;

        /// <summary>
        /// The wall's bound becomes the surface's loop.
        /// </summary>
        void ChangeShellCurves(SurfaceLoop surface)
        {
            if (surface.Points.Length >= 3)
                Regenerate(new Wire(surface.Points), Holes ?? new Wire[0]);
        }

        /// <summary>
        /// The wall's mesh nodes: those of its outline and holes.
        /// </summary>
        void CreateMeshElements()
        {
            nodes = Bound == null ? new NodeSt[0] : GetBoundNodes().Distinct().ToArray();
        }

        /// <summary>
        /// The wall is drawn as the entity.
        /// </summary>
        void AddEntity(SurfaceEntity entity)
        {
            SetEnts(entity);
        }

        /// <summary>
        /// The sides of the wall's outline, in order.
        /// </summary>
        Curve[] GetCurves() => TangentSurface.Curves;

        /// <summary>
        /// The thickness of all the wall's material: its concrete (no other layer is laid on it).
        /// </summary>
        double GetMaterialTotalThickness() => Thickness;

        /// <summary>
        /// The test face comes first: the face of the body looking most along the wall's normal.
        /// </summary>
        double GetTestFaceOrder(SolidFaceBrep face) => -FaceNormal(face).Dot(TangentSurface.Normal);

        /// <summary>
        /// The centre face comes first: the face of the body whose middle is nearest the wall's
        /// mid plane, faces across the wall before its edge faces.
        /// </summary>
        double GetCenterFaceOrder(SolidFaceBrep face)
        {
            var points = face.Face.Bound.Points;
            var middle = points.Aggregate(new Vector3d(), (s, p) => s + p) / points.Length;
            return System.Math.Abs((middle - TangentSurface.Points[0]).Dot(TangentSurface.Normal)) - System.Math.Abs(FaceNormal(face).Dot(TangentSurface.Normal));
        }

        static Vector3d FaceNormal(SolidFaceBrep face) => face.Face?.Normal ?? new Vector3d();
    }

    /// <summary>
    /// A planar loop of points: a surface's outline, and the body and entity it gives through a
    /// thickness (laid equally on both sides of its plane).
    /// </summary>
    public class SurfaceLoop
    {
        public SurfaceLoop(Vector3d[] points)
        {
            Points = points;
        }

        public Vector3d[] Points { get; private set; }

        public Vector3d Normal => ModelCore.NewellSum(Points).Normalize();

        /// <summary>
        /// The loop's sides, from each corner to the next.
        /// </summary>
        public Curve[] Curves => Points.Select((p, i) => Curve.LineAt(p, Points[(i + 1) % Points.Length])).ToArray();

        /// <summary>
        /// The loop's plane section: the loop itself (it is planar).
        /// </summary>
        public SurfaceLoop PlaneSection => this;

        /// <summary>
        /// The loop swept through the thickness, half of it on each side of its plane.
        /// </summary>
        public Solid GetPlanarLoopSolid(float thickness)
        {
            var normal = Normal;
            return Solid.CreateExtrudeSolid(Points.Select(p => p - normal * (thickness / 2.0)).ToArray(), normal, thickness);
        }

        public SurfaceEntity GetPlanarLoopEntity(float thickness) => new SurfaceEntity(GetPlanarLoopSolid(thickness));

        public void Move(MatrixDG matrix)
        {
            Points = Points.Select(p => matrix.Transform(p)).ToArray();
        }

        /// <summary>
        /// The loop moved by the matrix, for the owner (the copy of the element it is the surface of).
        /// </summary>
        public SurfaceLoop CreateCopyWithSameMaterialInparameter(MatrixDG matrix, StructureElement owner)
        {
            var copy = new SurfaceLoop(Points);
            copy.Move(matrix);
            return copy;
        }
    }

    /// <summary>
    /// A curve's point at a parameter along it (0 its start, 1 its end), and a solid's faces as
    /// B-rep faces.
    /// </summary>
    public static class SurfaceLoopNames
    {
        public static Vector3d CalculatePoint(this Curve curve, double t) => curve.PointAtNormalized(t);

        public static SolidFaceBrep[] GetBrepFaces(this Solid solid) => solid.Faces.Select(f => new SolidFaceBrep(new CurveBrep(f.Bound.Points.Concat(f.Bound.Points.Take(1)).ToArray()))).ToArray();
    }
}

using ZENTEZO.Graphics;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// The plane a copy or a drawing is worked in.
    /// </summary>
    public class WorkPlane
    {
        public PlaneD WorkplainGeometricPlane { get; set; } = new PlaneD(new Vector3d(0, 0, 0), new Vector3d(0, 0, 1)) { Vector1 = new Vector3d(1, 0, 0) };
    }

    /// <summary>
    /// A plane's coordinate system: its origin, its two in-plane axes and its normal.
    /// </summary>
    public class CoordinateSystem2d
    {
        public CoordinateSystem2d(Vector3d origin, Vector3d xaxis, Vector3d normal)
        {
            Origin = origin;
            XAxis = xaxis.Normalize();
            Normal = normal.Normalize();
            YAxis = Normal.Cross(XAxis);
        }

        public Vector3d Origin { get; }

        public Vector3d XAxis { get; }

        public Vector3d YAxis { get; }

        public Vector3d Normal { get; }

        public Vector3d ToLocal(Vector3d point) => new Vector3d((point - Origin).Dot(XAxis), (point - Origin).Dot(YAxis), (point - Origin).Dot(Normal));

        public Vector3d ToGlobal(Vector3d point) => Origin + XAxis * point.X + YAxis * point.Y + Normal * point.Z;
    }

    /// <summary>
    /// A transformation of model points.
    /// </summary>
    public class Structure3DTransform
    {
        public Structure3DTransform(MatrixDG? matrix)
        {
            Matrix = matrix ?? MatrixDG.CreateTranslateMatrix(new Vector3d());
        }

        public MatrixDG Matrix { get; }
    }

    public static class WorkPlaneExtensions
    {
        /// <summary>
        /// The plane's coordinate system (null for a plane with no normal).
        /// </summary>
        public static CoordinateSystem2d ToCoordinateSystem2d(this PlaneD plane)
        {
            return plane.IsZero ? null : new CoordinateSystem2d(plane.Origin, plane.Vector1, plane.Normal);
        }

        /// <summary>
        /// The model point moved by the transformation given in the coordinate system, as a
        /// global point.
        /// </summary>
        public static Structure3DPoint Copy3DModelToGlobalSpace(this Vector3d point, Structure3DTransform transform, CoordinateSystem2d system)
        {
            return new Structure3DPoint(system.ToGlobal(transform.Matrix.Transform(system.ToLocal(point))), false);
        }
    }
}

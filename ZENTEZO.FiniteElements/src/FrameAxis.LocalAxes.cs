using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements
{
    // Members of FrameAxis that the structure groups (trusses) use.
    public partial class FrameAxis
    {
        /// <summary>
        /// The axis of the segment from the first point to the second, not turned.
        /// </summary>
        public FrameAxis(Vector3d bas, Vector3d son) : this(bas, son, 0, null)
        {
        }

        /// <summary>
        /// The two axes across the member: 2 (up) and 3 (side).
        /// </summary>
        public Vector3d Vektor1 => axis2_Up;

        public Vector3d Vektor2 => axis3_Side;

        public Vector3d YAxis => axis2_Up;

        public Vector3d ZAxis => axis3_Side;

        /// <summary>
        /// The unit vector along the member (axis 1).
        /// </summary>
        public Vector3d unitVectori => axis1_Forward;

        /// <summary>
        /// The member's direction (axis 1), where an axis is used as a vector.
        /// </summary>
        public static implicit operator Vector3d(FrameAxis axis) => axis.axis1_Forward;

        public FrameAxis Clone() => CreateCopy();

        void SetCosines()
        {
            var c = new Matrix(new double[3, 3]);
            var axes = new[] { axis1_Forward, axis2_Up, axis3_Side };
            for (int i = 0; i < 3; i++)
            {
                c[i, 0] = axes[i].x;
                c[i, 1] = axes[i].y;
                c[i, 2] = axes[i].z;
            }
            Cosines = c;
        }

        static Vector3d TurnDirection(MatrixDG matrix, Vector3d v) => matrix.Transform(v) - matrix.Transform(Vector3d.ZeroVector);

        /// <summary>
        /// Turns axes 2 and 3 by the matrix (or by its inverse when not forward).
        /// </summary>
        public void TurnAxes(MatrixDG matrix, bool forward)
        {
            var m = forward ? matrix : matrix.Invert();
            axis2_Up = TurnDirection(m, axis2_Up).Normalize();
            axis3_Side = axis1_Forward.Cross(axis2_Up).Normalize();
            SetCosines();
        }

        /// <summary>
        /// Sets axes 2 and 3 to the given vectors (axis 1 stays when kept, else it is their cross
        /// product).
        /// </summary>
        public void SetAxes(Vector3d axis2, Vector3d axis3, bool keepaxis1)
        {
            axis2_Up = axis2.Normalize();
            axis3_Side = axis3.Normalize();
            if (!keepaxis1)
                axis1_Forward = axis2_Up.Cross(axis3_Side);
            SetCosines();
        }

        /// <summary>
        /// Turns the ends and the axes about axis 1 through the given centre by the angle.
        /// </summary>
        public void RotateRadians(double angle, Vector3d center)
        {
            var m = MatrixDG.CreateTranslateMatrix(-center) * MatrixDG.CreateRotation(axis1_Forward, angle) * MatrixDG.CreateTranslateMatrix(center);
            P1 = m.Transform(P1);
            P2 = m.Transform(P2);
            TurnAxes(m, true);
        }

        /// <summary>
        /// This axis's start with the other axis's directions, to measure offsets in.
        /// </summary>
        public FrameAxisOffset TransfromTo(FrameAxis target) => new FrameAxisOffset(P1, target);
    }

    /// <summary>
    /// A point and the axes offsets from it are measured along.
    /// </summary>
    public class FrameAxisOffset
    {
        readonly Vector3d origin;
        readonly FrameAxis axis;

        public FrameAxisOffset(Vector3d origin, FrameAxis axis)
        {
            this.origin = origin;
            this.axis = axis;
        }

        /// <summary>
        /// The point d1 along axis 1, d2 along axis 2 and d3 along axis 3 from the origin, plus w
        /// along axis 1.
        /// </summary>
        public Vector3d Translate(double d1, double d2, double d3, double w) =>
            origin + axis.axis1_Forward * (d1 + w) + axis.axis2_Up * d2 + axis.axis3_Side * d3;
    }
}

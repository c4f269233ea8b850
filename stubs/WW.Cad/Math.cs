// Stand-in for the WW.Cad DXF library: text alignment styles and the affine transformation
// the text entities take.
using ZENTEZO.Graphics;

namespace WW.Drawing
{
    public enum HorizontalAlignmentStyle
    {
        Left,
        Center,
        Right
    }

    public enum VerticalAlignmentStyle
    {
        Baseline,
        Middle
    }
}

namespace WW.Math
{
    /// <summary>
    /// An affine 3D transformation: a 3x3 linear part m (row i, column j) and a shift t, applied
    /// as p' = m * p + t.
    /// </summary>
    public class Transformation
    {
        readonly double[,] m;
        readonly Vector3d t;

        Transformation(double[,] m, Vector3d t)
        {
            this.m = m;
            this.t = t;
        }

        public static Transformation identity => new Transformation(new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }, Vector3d.Zero);

        /// <summary>Rotation by angle (radians) around the Z axis, counter-clockwise.</summary>
        public static Transformation rotationAroundZ(double angle)
        {
            double c = System.Math.Cos(angle), s = System.Math.Sin(angle);
            return new Transformation(new double[,] { { c, -s, 0 }, { s, c, 0 }, { 0, 0, 1 } }, Vector3d.Zero);
        }

        /// <summary>This transformation followed by a shift by the given vector.</summary>
        public Transformation createShiftTransformation(Vector3d shift)
        {
            return new Transformation(m, t + shift);
        }

        public Vector3d Transform(Vector3d p)
        {
            return new Vector3d(
                m[0, 0] * p.x + m[0, 1] * p.y + m[0, 2] * p.z + t.x,
                m[1, 0] * p.x + m[1, 1] * p.y + m[1, 2] * p.z + t.y,
                m[2, 0] * p.x + m[2, 1] * p.y + m[2, 2] * p.z + t.z);
        }
    }
}

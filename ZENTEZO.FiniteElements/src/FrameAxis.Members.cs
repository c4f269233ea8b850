using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements
{
    public partial class FrameAxis
    {
        /// <summary>
        /// Axis conventions a <see cref="FrameFE"/> can be built with: XY keeps local axis 3 on
        /// global Z, XZ keeps local axis 2 in the global XZ plane, NotDefined is an axis not set yet.
        /// </summary>
        public static readonly FrameAxis XY = new FrameAxis();
        public static readonly FrameAxis XZ = new FrameAxis();
        public static readonly FrameAxis NotDefined = new FrameAxis();

        /// <summary>
        /// Axis given by its direction cosines: row i holds local axis i+1 in global X, Y, Z.
        /// </summary>
        public FrameAxis(Matrix cosines)
        {
            this.Cosines = cosines;
        }

        /// <summary>
        /// Direction cosines, 3 x 3: row i holds local axis i+1 in global X, Y, Z.
        /// </summary>
        public Matrix Cosines { get; set; }

        /// <summary>
        /// The ends of the segment the axes stand on.
        /// </summary>
        public Vector3d P1 { get; set; }
        public Vector3d P2 { get; set; }

        /// <summary>
        /// Local axis 1 (along the member) in global coordinates.
        /// </summary>
        public Vector3d XAxis
        {
            get { return new Vector3d(Cosines[0, 0], Cosines[0, 1], Cosines[0, 2]); }
        }

        /// <summary>
        /// The axes given outright: axis 1 (forward), axis 2 (up) and axis 3 (side).
        /// </summary>
        public FrameAxis(Vector3d axis1, Vector3d axis2, Vector3d axis3)
        {
            axis1_Forward = axis1;
            axis2_Up = axis2;
            axis3_Side = axis3;
            SetCosines();
        }
    }
}

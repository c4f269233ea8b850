using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements
{
    public partial class NodeFE
    {
        /// <summary>
        /// Location of the node in global coordinates.
        /// </summary>
        public Vector3d Position { get; set; }

        public double X => Position.X;
        public double Y => Position.Y;
        public double Z => Position.Z;

        /// <summary>
        /// Lumped mass of the node for each FreedomType (Dx, Dy, Dz, Rx, Ry, Rz).
        /// </summary>
        public double[] Mass = new double[6];
    }
}

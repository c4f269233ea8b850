/*
 * Builds an in-plane basis from a three-node shell's positions, expresses its edges in that basis
 * and stores three derived scalars plus twelve difference terms. Everything is computed once, in
 * the constructor.
 */
using ZENTEZO.Graphics;
using System;
using System.Runtime.CompilerServices;
namespace ZENTEZO.FiniteElements{
    /// <summary>
    /// Geometric information for a <see cref="Shell3FE"/>.
    /// </summary>
    public class Shell3GeometricInfo
    {
        public double Side1Length;
        public double Side2Length;
        public double Side3Length;
        public double DeltaX12;
        public double DeltaX23;
        public double DeltaX31;
        public double DeltaY12;
        public double DeltaY23;
        public double DeltaY31;
        public double DeltaX21;
        public double DeltaX32;
        public double DeltaX13;
        public double DeltaY21;
        public double DeltaY32;
        public double DeltaY13;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shell3GeometricInfo(Shell3FE shell)
        {
            Vector3d v0 = shell.Nodes[0].Position; Vector3d v1 = shell.Nodes[1].Position; Vector3d v2 = shell.Nodes[2].Position;
            Vector3d v21, axis1, axis2, axis3, t21, t32, t13;
            v21.x = v1.x - v0.x; v21.y = v1.y - v0.y; v21.z = v1.z - v0.z;
            t21.x = v2.x - v1.x; t21.y = v2.y - v1.y; t21.z = v2.z - v1.z;
            // Reads Nodes[0..2], so at least three nodes are needed; axis3 is perpendicular to the
            // first two edges, and collinear nodes make this cross product zero.
            axis3 = Vector3d.Cross(ref t21, ref v21); axis3 = axis3.Normalize();
            t32.x = v0.x - v2.x; t32.y = v0.y - v2.y; t32.z = v0.z - v2.z;
            t13.x = v1.x - v0.x; t13.y = v1.y - v0.y; t13.z = v1.z - v0.z;

            v21 = v21.Normalize();
            // axis2 lies in the plane perpendicular to the first edge; axis1 is left unnormalized
            // because it is the cross of two perpendicular unit vectors.
            axis2 = Vector3d.Cross(ref axis3, ref v21); axis2 = axis2.Normalize();
            axis1 = Vector3d.Cross(ref axis2, ref axis3);
            // g0 uses the normalized first edge while g1 to g6 use raw edges; t13 is perpendicular
            // to axis2, so g6 is zero up to rounding and Side2Length reduces to g1·g5/2.
            var g0 = Vector3d.Dot(ref v21, ref axis1);
            var g1 = Vector3d.Dot(ref t21, ref axis1);
            var g2 = Vector3d.Dot(ref t21, ref axis2);
            var g3 = Vector3d.Dot(ref t32, ref axis1);
            var g4 = Vector3d.Dot(ref t32, ref axis2);
            var g5 = Vector3d.Dot(ref t13, ref axis1);
            var g6 = Vector3d.Dot(ref t13, ref axis2);
            Side1Length = (g0 * g4 - g3 * g1) / 2; Side2Length = (g1 * g5 - g2 * g6) / 2; Side3Length = (g2 * g3 - g0 * g5) / 2;
            this.DeltaX12 = Side1Length * axis1.x + Side3Length * axis2.x;
            this.DeltaX23 = Side1Length * axis1.x + Side2Length * axis2.x;
            this.DeltaX31 = Side2Length * axis1.x + Side3Length * axis2.x;
            this.DeltaY12 = Side1Length * axis1.y + Side3Length * axis2.y;
            this.DeltaY23 = Side1Length * axis1.y + Side2Length * axis2.y;
            this.DeltaY31 = Side2Length * axis1.y + Side3Length * axis2.y;
           
            // Reversed terms are exact negations of the forward ones.
            this.DeltaX21 = -this.DeltaX12;
            this.DeltaX32 = -this.DeltaX23;
            this.DeltaX13 = -this.DeltaX31;
            this.DeltaY21 = -this.DeltaY12;
            this.DeltaY32 = -this.DeltaY23;
            this.DeltaY13 = -this.DeltaY31;
        }
    }
}

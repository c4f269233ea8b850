/*
 * Rotates element quantities between an element's local axes and the global axes, where the three
 * axis vectors, given in global components, form the columns of a rotation T. The core overloads
 * work in place. A 3x3 matrix L becomes T·L·Tᵀ. A nine-entry vector has each of its three triples
 * projected onto the axes. The first three entries of a vector become their axis-weighted sum. The
 * ShellAxis and FrameAxis overloads only choose which axis vector plays local direction 0, 1 and
 * 2, then forward to these; the axis vectors are only read, never written.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
namespace ZENTEZO.FiniteElements{
    /// <summary>
    /// Provides methods to transform vectors for axis to global axis and vectors for global axis to local axis
    /// </summary>
    public class AxisTransformHelper
    {
        /// <summary>
        /// Transform local axis vectors to world coordinate system
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TransformLocalToGlobal(Matrix localmatrix,ShellAxis axis)
        {
            // Shell axes map in order: axis1 is local direction 0, axis2 direction 1, axis3
            // direction 2.
            TransformLocalToGlobal(localmatrix, ref axis.axis1, ref axis.axis2, ref axis.axis3);
        }
        /// <summary>
        /// Transform local axis vectors to world coordinate system
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TransformLocalToGlobal(Matrix localmatrix, FrameAxis axis)
        {
            // Frame axes are reordered so that axis2_Up is local direction 0, axis1_Forward
            // direction 1 and axis3_Side direction 2; the FrameAxis overloads for Vector use the
            // same order, so a frame's matrices and vectors share one local basis.
            TransformLocalToGlobal(localmatrix, ref axis.axis2_Up, ref axis.axis1_Forward, ref axis.axis3_Side);
        }
        /// <summary>
        /// Transform local axis vectors to world coordinate system
        /// </summary>
        /// <param name="localmatrix"> local matrix to be processed</param>
        /// <param name="axis1">Element axis 1</param>
        /// <param name="axis2">Element axis 2</param>
        /// <param name="axis3">Element axis 3</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TransformLocalToGlobal(Matrix localmatrix, ref Vector3d axis1, ref Vector3d axis2, ref Vector3d axis3)
        {
            // First stage computes M = T·L, where m_ij sums axis k's component i times L[k,j]; all
            // nine products are held in locals before any entry is written, since each reads a
            // full column of the original L.
            var m00 = axis1.x * localmatrix[0, 0] + axis2.x * localmatrix[1, 0] + axis3.x * localmatrix[2, 0];
            var m01 = axis1.x * localmatrix[0, 1] + axis2.x * localmatrix[1, 1] + axis3.x * localmatrix[2, 1];
            var m02 = axis1.x * localmatrix[0, 2] + axis2.x * localmatrix[1, 2] + axis3.x * localmatrix[2, 2];

            var m10 = axis1.y * localmatrix[0, 0] + axis2.y * localmatrix[1, 0] + axis3.y * localmatrix[2, 0];
            var m11 = axis1.y * localmatrix[0, 1] + axis2.y * localmatrix[1, 1] + axis3.y * localmatrix[2, 1];
            var m12 = axis1.y * localmatrix[0, 2] + axis2.y * localmatrix[1, 2] + axis3.y * localmatrix[2, 2];

            var m20 = axis1.z * localmatrix[0, 0] + axis2.z * localmatrix[1, 0] + axis3.z * localmatrix[2, 0];
            var m21 = axis1.z * localmatrix[0, 1] + axis2.z * localmatrix[1, 1] + axis3.z * localmatrix[2, 1];
            var m22 = axis1.z * localmatrix[0, 2] + axis2.z * localmatrix[1, 2] + axis3.z * localmatrix[2, 2];

            // Second stage computes M·Tᵀ, so L ends as T·L·Tᵀ; only the top-left 3x3 block is
            // touched. Example: axes (0,1,0), (-1,0,0), (0,0,1) and L = diag(5,0,0) give
            // diag(0,5,0), moving the local direction-0 entry onto global y.
            localmatrix[0, 0] = m00 * axis1.x + m01 * axis2.x + m02 * axis3.x;
            localmatrix[0, 1] = m00 * axis1.y + m01 * axis2.y + m02 * axis3.y;
            localmatrix[0, 2] = m00 * axis1.z + m01 * axis2.z + m02 * axis3.z;

            localmatrix[1, 0] = m10 * axis1.x + m11 * axis2.x + m12 * axis3.x;
            localmatrix[1, 1] = m10 * axis1.y + m11 * axis2.y + m12 * axis3.y;
            localmatrix[1, 2] = m10 * axis1.z + m11 * axis2.z + m12 * axis3.z;

            localmatrix[2, 0] = m20 * axis1.x + m21 * axis2.x + m22 * axis3.x;
            localmatrix[2, 1] = m20 * axis1.y + m21 * axis2.y + m22 * axis3.y;
            localmatrix[2, 2] = m20 * axis1.z + m21 * axis2.z + m22 * axis3.z;
        }
        /// <summary>
        /// Transform world coordinate system to local axis
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TransformGlobalToLocal(Vector localmatrix, ref Vector3d axis1, ref Vector3d axis2, ref Vector3d axis3)
        {
            // Reads the vector as three global triples at indices 0-2, 3-5 and 6-8, so it needs at
            // least nine entries; each triple is replaced by its dot products with axis1, axis2
            // and axis3, its components along the local axes (Tᵀ·v).
            var x1 = localmatrix[0] * axis1.x + localmatrix[1] * axis1.y + localmatrix[2] * axis1.z;
            var x2 = localmatrix[0] * axis2.x + localmatrix[1] * axis2.y + localmatrix[2] * axis2.z;
            var x3 = localmatrix[0] * axis3.x + localmatrix[1] * axis3.y + localmatrix[2] * axis3.z;

            var y1 = localmatrix[3] * axis1.x + localmatrix[4] * axis1.y + localmatrix[5] * axis1.z;
            var y2 = localmatrix[3] * axis2.x + localmatrix[4] * axis2.y + localmatrix[5] * axis2.z;
            var y3 = localmatrix[3] * axis3.x + localmatrix[4] * axis3.y + localmatrix[5] * axis3.z;

            var z1 = localmatrix[6] * axis1.x + localmatrix[7] * axis1.y + localmatrix[8] * axis1.z;
            var z2 = localmatrix[6] * axis2.x + localmatrix[7] * axis2.y + localmatrix[8] * axis2.z;
            var z3 = localmatrix[6] * axis3.x + localmatrix[7] * axis3.y + localmatrix[8] * axis3.z;

            // Writing starts only after all nine dot products exist, because x2 and x3 read
            // entries 0-2, which would otherwise already hold x1.
            localmatrix[0] = x1;
            localmatrix[1] = x2;
            localmatrix[2] = x3;

            localmatrix[3] = y1;
            localmatrix[4] = y2;
            localmatrix[5] = y3;

            localmatrix[6] = z1;
            localmatrix[7] = z2;
            localmatrix[8] = z3;
        }
        /// <summary>
        /// Transform local to global axis
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TransformLocalToGlobal(Vector localmatrix, ref Vector3d axis1, ref Vector3d axis2, ref Vector3d axis3)
        {
            // Computes T·v for the first triple only: v0·axis1 + v1·axis2 + v2·axis3. Entries from
            // index 3 on stay unchanged. Example: with axis1 = (0,1,0), local (1,0,0) becomes
            // global (0,1,0), and the global-to-local method maps it back to (1,0,0).
            var x1 = localmatrix[0] * axis1.x + localmatrix[1] * axis2.x + localmatrix[2] * axis3.x;
            var y1 = localmatrix[0] * axis1.y + localmatrix[1] * axis2.y + localmatrix[2] * axis3.y;
            var z1 = localmatrix[0] * axis1.z + localmatrix[1] * axis2.z + localmatrix[2] * axis3.z;

            localmatrix[0] = x1;
            localmatrix[1] = y1;
            localmatrix[2] = z1;
        }
        /// <summary>
        /// Transform global vector to local axis
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TransformGlobalToLocal(Vector localmatrix,ShellAxis axis)
        {
            TransformGlobalToLocal(localmatrix, ref axis.axis1, ref axis.axis2, ref axis.axis3);
        }
        /// <summary>
        /// Transform global vector to local axis
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TransformGlobalToLocal(Vector localmatrix, FrameAxis axis)
        {
            TransformGlobalToLocal(localmatrix, ref axis.axis2_Up, ref axis.axis1_Forward, ref axis.axis3_Side);
        }
        /// <summary>
        /// Transform shell axis to global axis
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TransformLocalToGlobal(Vector localmatrix, ShellAxis axis)
        {
            TransformLocalToGlobal(localmatrix, ref axis.axis1, ref axis.axis2, ref axis.axis3);
        }
        /// <summary>
        /// Transform local vector to global axis
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TransformLocalToGlobal(Vector localmatrix, FrameAxis axis)
        {
            TransformLocalToGlobal(localmatrix, ref axis.axis2_Up, ref axis.axis1_Forward, ref axis.axis3_Side);
        }

        /// <summary>
        /// Instances hold no state; every transform is static.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AxisTransformHelper()
        {
        }
    }
}

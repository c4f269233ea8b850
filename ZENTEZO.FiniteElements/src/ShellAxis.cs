using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;

namespace ZENTEZO.FiniteElements
{
    public class ShellAxis : AutoSavable
    {
        /// <summary>
        /// Local axes 1, 2 and 3 of the shell in global coordinates (3 is the shell normal).
        /// </summary>
        public Vector3d axis1, axis2, axis3;

        /// <summary>
        /// ShellAxis derives from AutoSavable, not BaseFeObject, so this CreateCopy is its own
        /// method, not an override.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellAxis CreateCopy()
        {
            return new ShellAxis { axis1 = axis1, axis2 = axis2, axis3 = axis3 };
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.NoInlining)]
        public Matrix T_Global_to_Local(int nodecount)
        {
            // The triad (rows: axes 1, 2, 3) on the diagonal, once for the translations and once
            // for the rotations of each node.
            var t = new Matrix(6 * nodecount, 6 * nodecount);
            var axes = new[] { axis1, axis2, axis3 };
            for (int block = 0; block < 2 * nodecount; block++)
                for (int i = 0; i < 3; i++)
                {
                    t[3 * block + i, 3 * block] = axes[i].x;
                    t[3 * block + i, 3 * block + 1] = axes[i].y;
                    t[3 * block + i, 3 * block + 2] = axes[i].z;
                }
            return t;
        }


        /// <summary>
        /// Internal, so code outside this assembly can build a ShellAxis only from points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ShellAxis()
        {

        }
        
        /// <summary>
        /// Three points fix a plane only when they are not collinear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellAxis(Vector3d p1, Vector3d p2, Vector3d p3)
        {
            createaxis_general(p1, p2, p3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellAxis(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d forceaxis1)
        {
            createaxis_forcexaxis(p1, p2, p3, forceaxis1);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createaxis_forcexaxis (Vector3d p1, Vector3d p2, Vector3d p3, Vector3d forcev1)
        {
            // Axis 1 is the given direction laid in the shell's plane; one lying across the plane
            // leaves the general axes.
            createaxis_general(p1, p2, p3);
            var inplane = forcev1 - axis3 * forcev1.Dot(axis3);
            if (inplane.Length < 1e-9) return;
            axis1 = inplane.Normalize();
            axis2 = axis3.Cross(axis1).Normalize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createaxis_general(Vector3d p1, Vector3d p2, Vector3d p3)
        {
            // Axis 1 from the first point to the second, axis 3 the normal of the three points
            // (right-hand order), axis 2 completing them.
            axis1 = (p2 - p1).Normalize();
            axis3 = (p2 - p1).Cross(p3 - p1).Normalize();
            axis2 = axis3.Cross(axis1).Normalize();
        }

        /// <summary>
        /// The setter is internal, so only this assembly can change IsGlobal.
        /// </summary>
        public bool IsGlobal { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } [MethodImpl(MethodImplOptions.NoInlining)] internal set { } }

      
    }
}

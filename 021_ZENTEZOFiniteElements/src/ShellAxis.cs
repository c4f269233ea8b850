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
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.NoInlining)]
        public Matrix T_Global_to_Local(int nodecount)
        {

            return null;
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

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellAxis(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d forceaxis1)
        {


        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createaxis_forcexaxis (Vector3d p1, Vector3d p2, Vector3d p3, Vector3d forcev1)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createaxis_general(Vector3d p1, Vector3d p2, Vector3d p3)
        {
          
        }

        /// <summary>
        /// The setter is internal, so only this assembly can change IsGlobal.
        /// </summary>
        public bool IsGlobal { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } [MethodImpl(MethodImplOptions.NoInlining)] internal set { } }

      
    }
}

using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.FEModels
{
    /// <summary>
    /// Triangular shell element in a local frame set by axis. The membrane and bending thicknesses
    /// are given separately as Hmembrane and hbending.
    /// </summary>
    internal class Shell3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetStifnessMatrixLocal(ref Vector3d p1, ref Vector3d p2, ref Vector3d p3, ShellAxis axis, double V, double E, double Hmembrane, double hbending, double planeinscale, double planeinshearscale, double platebendingscale)
        {
            return null;
        }
    }
}

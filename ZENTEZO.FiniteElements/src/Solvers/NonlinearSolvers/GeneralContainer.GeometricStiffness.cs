using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers.NonlinearSolvers
{
    public partial class GeneralContainer : NonlinearElementContainer
    {

        /// <summary>
        /// The element's matrix in the state of the case, with the geometric stiffness of its
        /// present forces: usetension leaves out a tension-only frame in compression,
        /// usecompression one limited in compression in the case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateElementMatrix(LoadCase load, bool usetension, bool usecompression)
        {
            if (!(Element is FrameFE frame))
            {
                // Shells and links: with the geometric stiffness of their present forces.
                var matrix = Element.GetGeometricMatris(load);
                if (matrix == null) return;
                var g = Flatten(matrix);
                current = new double[stiffness.Length];
                for (int i = 0; i < current.Length; i++) current[i] = stiffness[i] + g[i];
                return;
            }
            double axial = frame.GetAxialForce(load);
            if (axial < 0 && ((usetension && frame.OnlyTension) || (usecompression && frame.CompressionLimitedCases.Contains(load))))
            {
                current = null;
                return;
            }
            var geometric = Flatten(frame.GetGeometricMatris(axial, load));
            current = new double[stiffness.Length];
            for (int i = 0; i < current.Length; i++) current[i] = stiffness[i] + geometric[i];
        }
    }
}

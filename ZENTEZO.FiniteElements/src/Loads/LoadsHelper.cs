/*
 * Adds element load vectors into a global load array. The shell and frame overloads fetch the
 * element's displacement index array and pass it, with offset zero, to the index-based overload,
 * which accumulates each element entry into its indexed global slot.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Groups;

namespace ZENTEZO.FiniteElements.Loads
{
    /// <summary>
    /// Scatters element load vectors into a global load array by the element's global DOF indices.
    /// </summary>
    public static class LoadsHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AssingElementLoadToGlobalLoad(Shell4FE shell, Vector elementload, double[] globalload)
        {
            int[] index;
            index = shell.GetDisplacementIndex();
            AssingElementLoadToGlobalLoad(elementload, globalload, index, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AssingElementLoadToGlobalLoad(Shell3FE shell, Vector elementload, double[] globalload)
        {
            // A triangular shell is assembled through its quadrilateral representation.
            AssingElementLoadToGlobalLoad(shell.Shell4, elementload, globalload);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AssingElementLoadToGlobalLoad(FrameFE frame, Vector elementload, double[] globalload)
        {
            int[] index;
            index = frame.GetDisplacementIndex();
            AssingElementLoadToGlobalLoad(elementload, globalload, index, 0);
        }

        /// <summary>
        /// elementload must hold at least index.Length plus elementloadofset entries; the index
        /// array alone sets the loop count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AssingElementLoadToGlobalLoad(Vector elementload, double[] globalload, int[] index, int elementloadofset)
        {
            for (int i = 0; i < index.Length; i++)
            {
                // An index of -1 is skipped, so that entry adds nothing.
                if (index[i] == -1)
                    continue;
                // For example, index {4, -1, 7} with offset 0 adds elementload[0] to globalload[4]
                // and elementload[2] to globalload[7]; elements sharing a slot sum.
                globalload[index[i]] += elementload[i + elementloadofset];
            }
        }
    }
}

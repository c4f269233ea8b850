using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Springs
{
    /// <summary>
    /// A spring spread over the area of a shell element. Stiffness is given per unit area.
    /// </summary>
    public abstract partial class ShellSpring : Spring
    {
        private int[] index;

        /// <summary>
        /// Birim alandaki yay katsayısı
        /// </summary>
        public float UnitAreaSpringStiffNess { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = 0.1f;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculateSpringStiffNess(out int[] index, object parent)
        {

            var shell = parent as ShellFE;
            if (shell != null)
            {
                // Every shell that is not Shell3 is treated as Shell4.
                if (shell is Shell3FE)
                {
                    var k3 = CalculateSpringStiffNess_shell3(shell as Shell3FE);
                    // Copies the index set by the per-shape calculation into the out parameter.
                    index = this.index;
                    return k3;
                }
                var k4 = CalculateSpringStiffNess_shell4(shell as Shell4FE);
                index = this.index;
                return k4;

            }
            throw new ElementGeometryException();

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Vector CalculateSpringStiffNess_shell3(Shell3FE shel)
        {
            var nodes = shel.Nodes;

            int[] index0 = null;
            int[] index1 = null;
            int[] index2 = null;

            // Each node takes an equal share of the area. Example: an area of 6 gives 2 per node.
            Vector k = nodes[0].VerySmall6XNodeStiffness(out index0) * (shel.Area / 3) + nodes[1].VerySmall6XNodeStiffness(out index1) * (shel.Area / 3) +
            nodes[2].VerySmall6XNodeStiffness(out index2) * (shel.Area / 3);
            // Six entries per node. Slot 0 of each node is set to -1, and the other five come from
            // that node's index.
            index = new int[] { -1, index0[1], index0[2], index0[3], index0[4], index0[5], -1, index1[1], index1[2], index1[3], index1[4], index1[5], -1, index2[1], index2[2], index2[3], index2[4], index2[5] };
            return k;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Vector CalculateSpringStiffNess_shell4(Shell4FE shel)
        {

            var nodes = shel.Nodes;

            int[] index0 = null;
            int[] index1 = null;
            int[] index2 = null;
            int[] index3 = null;
            // Each node takes a quarter of the area. Example: an area of 8 gives 2 per node.
            Vector k1 = nodes[0].VerySmall6XNodeStiffness(out index0) * (shel.Area / 4) + nodes[1].VerySmall6XNodeStiffness(out index1) * (shel.Area / 4) +
            nodes[2].VerySmall6XNodeStiffness(out index2) * (shel.Area / 4) + nodes[3].VerySmall6XNodeStiffness(out index3) * (shel.Area / 4);
            index = new int[] { -1, index0[1], index0[2], index0[3], index0[4], index0[5], -1, index1[1], index1[2], index1[3], index1[4], index1[5], -1, index2[1], index2[2], index2[3], index2[4], index2[5], -1, index3[1], index3[2], index3[3], index3[4], index3[5] };
            return k1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ShellSpring() { }
    }
}

/*
 * ShellSpring turns UnitAreaSpringStiffNess into a stiffness share at each shell node, in the
 * spring's six directions. The node helper fills the index field, and CalculateSpringStiffNess
 * then hands that field back as its out index, so the computation must run before the field is
 * read. Three-node and four-node shells go through the same helper.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Springs
{
    public abstract partial class ShellSpring : Spring
    {
        /// <summary>
        /// Holds the degrees of freedom from the latest computation. Each call overwrites it.
        /// </summary>
        private int[] index;

        /// <summary>
        /// Birim alandaki yay katsayısı
        /// </summary>
        public float UnitAreaSpringStiffNess { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = 0.1f;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculateSpringStiffNess(out int[] index, object parent)
        {

            // A parent that is not a ShellFE throws ElementGeometryException.
            var shell = parent as ShellFE;
            if (shell != null)
            {
                if (shell is Shell3FE)
                {
                    var k3 = CalculateSpringStiffNess_shell3(shell as Shell3FE);
                    index = this.index;
                    return k3;
                }
                // Any ShellFE that is not a Shell3FE takes the four-node path.
                var k4 = CalculateSpringStiffNess_shell4(shell as Shell4FE);
                index = this.index;
                return k4;

            }
            throw new ElementGeometryException();

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Vector CalculateSpringStiffNess_shell3(Shell3FE shel)
        {
            return CalculateSpringStiffNess_nodes(shel.Nodes, shel.Area);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Vector CalculateSpringStiffNess_shell4(Shell4FE shel)
        {
            return CalculateSpringStiffNess_nodes(shel.Nodes, shel.Area);
        }

        /// <summary>
        /// Each node takes an equal share of the area (an area of 8 gives 2 to each of four nodes)
        /// times the stiffness per unit area in the spring's directions; six entries per node.
        /// </summary>
        Vector CalculateSpringStiffNess_nodes(NodeFE[] nodes, double area)
        {
            var yönler = this.Direction.GetDirections();
            var k = new Vector(6 * nodes.Length);
            for (int n = 0; n < nodes.Length; n++)
                for (int i = 0; i < 6; i++)
                    k[6 * n + i] = yönler[i] * UnitAreaSpringStiffNess * area / nodes.Length;
            // This sets the field that the caller reads back right after this returns.
            index = nodes.SelectMany(x => x.index).ToArray();
            return k;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ShellSpring() { }
    }
}

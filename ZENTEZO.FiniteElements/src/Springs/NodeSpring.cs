using ZENTEZO.Numerics.LinearAlgebra;

using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Springs
{
    /// <summary>
    /// A spring on a single node. The parent must be a NodeFE.
    /// </summary>
    public class NodeSpring :Spring
    {
       



        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculateSpringStiffNess(out int[] index, object parentelement)
        {
            var node = parentelement as NodeFE;
            if (node == null) throw new ElementGeometryException();
            var yönler = this.Direction.GetDirections();

            // The spring's translations (Dx, Dy, Dz) and rotations (Rx, Ry, Rz) projected onto each
            // of the node's axes; the index holds the node's degrees of freedom (-1: held).
            double[] yönelamanlarıkrtzyn = new double[6];
            for (int i = 0; i < 6; i++)
            {
                int o = i < 3 ? 0 : 3;
                yönelamanlarıkrtzyn[i] = node.DofAxes[i].X * yönler[o]
                    + node.DofAxes[i].Y * yönler[o + 1] + node.DofAxes[i].Z * yönler[o + 2];
            }
            index = node.index;
            return new Vector(yönelamanlarıkrtzyn);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeSpring() { }
    }
}

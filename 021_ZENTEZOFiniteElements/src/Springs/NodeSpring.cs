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
            var yönler = this.Direction.GetDirections();

            int tipi = (int)node.masstype;


            // Both arrays come from the same node, so they are always equal.
            int[] konum = node.index;
            int[] konumson = node.index;

            double[] yönelamanlarıkrtzyn = new double[6];
            for (int i = 0; i < 6; i++)
            {
                // Each local axis is projected onto the first three direction components, which
                // are taken as the translation part.
                yönelamanlarıkrtzyn[i] = node.DofAxes[i].X * yönler[0]
                    + node.DofAxes[i].Y * yönler[1] + node.DofAxes[i].Z * yönler[2];
            }




            int baslangıcsayısı = 0;
            int bitissayisi = 0;
            for (int i = 0; i < 6; i++)
            {
                // Any DOF entry other than -1 throws, and this check runs before the first
                // non-zero projection is found.
                if (konum[i] != -1)
                {
                    throw new ElementGeometryException(this,"Yayın yönü node yönüyle uyuşmuyor");
                }
                if (yönelamanlarıkrtzyn[i] != 0)
                {
                    baslangıcsayısı = i; break;
                }
            }
            for (int i = 5; i >= 0; i--)
            {
                if (yönelamanlarıkrtzyn[i] != 0)
                {
                    bitissayisi = i; break;
                }
            }

            index = new int[bitissayisi - baslangıcsayısı + 1];

            for (int i = baslangıcsayısı; i <= bitissayisi; i++)
            {
                // The index holds consecutive DOFs. Example: 2 to 4 gives {2,3,4}.
                index[i - baslangıcsayısı] = i;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeSpring() { }
    }
}

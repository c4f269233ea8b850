using ZENTEZO.Numerics.LinearAlgebra;

using System.Runtime.CompilerServices;


namespace ZENTEZO.FiniteElements.Springs
{
    /// <summary>
    /// A spring laid along a frame member. It only accepts a parent that is a FrameFE.
    /// </summary>
    public partial class FrameSpring : Spring
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculateSpringStiffNess(out int[] index, object parentelement)
        {
            var element = parentelement as FrameFE;
            if (element == null) throw new ElementGeometryException();
            var yönler = this.Direction.GetDirections();
            int baslangıcsayısı = 0;
            int bitissayisi = 0;
            // Finds the first and last of the six directions that are non-zero; both stay 0 when
            // every direction is zero.
            for (int i = 0; i < 6; i++)
            {
                if (yönler[i] != 0)
                {
                    baslangıcsayısı = i; break;
                }
            }
            for (int i = 5; i >= 0; i--)
            {
                if (yönler[i] != 0)
                {
                    bitissayisi = i; break;
                }
            }
            var l = element.Length;



            int[] konumyön = element.Node1.index;
            int[] konumson = element.Node2.index;

            double[]  kartezyenler=  new double[konumyön.Length];
            for (int i = 0; i < konumyön.Length; i++)
            {
                // A spring direction is only allowed where the start and end nodes use the same
                // DOF layout.
                if (konumyön[i] != konumson[i] && yönler[i]!=0)
                {
                    throw new ElementGeometryException(this,"Yayın yönü çubuğunuzun yönüyle uyuşmuyor");

                }
                if (yönler[i] != 0)
                {
                    // Gives 1 for any non-zero component, so only the presence of a direction
                    // counts, not its size.
                    kartezyenler[i] = yönler[i] / yönler[i];
                }
            }


            // Example: directions active from 1 to 3 give an index array of length 3.
            index = new int[bitissayisi - baslangıcsayısı + 1];
            var localindex = element.GetDisplacementIndex();

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameSpring() { }
    }
}

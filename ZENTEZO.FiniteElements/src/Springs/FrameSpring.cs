using System.Linq;
using ZENTEZO.Numerics.LinearAlgebra;

using System.Runtime.CompilerServices;


namespace ZENTEZO.FiniteElements.Springs
{
    /// <summary>
    /// A spring laid along a frame member. It only accepts a parent that is a FrameFE.
    /// </summary>
    public partial class FrameSpring : Spring
    {
        /// <summary>
        /// The spring's stiffness per length (Direction, in global axes) lumped at the frame's two
        /// nodes, half its length each; the index holds the nodes' degrees of freedom.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculateSpringStiffNess(out int[] index, object parentelement)
        {
            var element = parentelement as FrameFE;
            if (element == null) throw new ElementGeometryException();
            var yönler = this.Direction.GetDirections();
            var l = element.Length;
            var k = new Vector(12);
            for (int i = 0; i < 6; i++)
                k[i] = k[i + 6] = yönler[i] * l / 2;
            index = element.Node1.index.Concat(element.Node2.index).ToArray();
            return k;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameSpring() { }
    }
}

// FeMesher: the product's own mesher, written from what its callers in 021, ZENTEZO.Structures and ZENTEZO.Editor.General use.
using System.Collections.Generic;
using ZENTEZO.FiniteElements;

namespace FeMesher
{
    /// <summary>
    /// The finite-element mesh that is being built: the elements the mesher made.
    /// </summary>
    public partial class FeMesh
    {
        public static FeMesh Instance { get; } = new FeMesh();

        public List<FrameFE> FrameElements { get; } = new List<FrameFE>();
    }
}

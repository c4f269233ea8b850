using System.Collections.Generic;

namespace ZENTEZO.Structures.Shapes
{
    public abstract partial class SurfaceBase
    {
        /// <summary>
        /// The surface's edges by slot (SetEdge fills them).
        /// </summary>
        protected List<EdgeBase> edges = new List<EdgeBase>();

        /// <summary>
        /// Puts the edge in the given slot, growing the list up to it.
        /// </summary>
        public void SetEdge(int index, EdgeBase edge)
        {
            while (edges.Count <= index)
            {
                edges.Add(null);
            }
            edges[index] = edge;
        }
    }
}

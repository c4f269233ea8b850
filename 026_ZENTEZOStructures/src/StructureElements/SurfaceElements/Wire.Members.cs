using System;
using System.Collections.Generic;
using Edge = ZENTEZO.Structures.StructureElements.SurfaceElements.Edges.Edge;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public partial class Wire
    {
        /// <summary>
        /// The wire's edges in order (the constructor and the edit methods fill it).
        /// </summary>
        public List<Edge> edges = new List<Edge>();

        Guid guid;
    }
}

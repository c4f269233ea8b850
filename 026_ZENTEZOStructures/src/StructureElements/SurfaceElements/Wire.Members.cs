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

        /// <summary>
        /// An empty wire, and the wire's plane, edge list and end points as a face's loop gives them.
        /// </summary>
        public Wire() : this(new Edge[0])
        {
        }

        public ZENTEZO.Graphics.PlaneD Plane { get; set; }

        public List<Edge> EdgeList
        {
            get => edges;
            set { edges = value; value.ForEach(e => e.parent = this); }
        }

        public ZENTEZO.Graphics.Vector3d Start { get; set; }

        public ZENTEZO.Graphics.Vector3d End { get; set; }
    }
}

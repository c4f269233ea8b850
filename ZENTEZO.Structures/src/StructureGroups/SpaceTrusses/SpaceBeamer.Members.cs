using System.Collections.Generic;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    // Members SpaceBeamer.cs reads that no file declared.
    public partial class SpaceBeamer
    {
        /// <summary>
        /// The section the beamer's members take.
        /// </summary>
        SectionSelector sectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);

        /// <summary>
        /// All elements of the group.
        /// </summary>
        StructureElement[] allelements => ElementList?.GetAll() ?? new StructureElement[0];
    }

    /// <summary>
    /// A mesh edge as a pair of node indices.
    /// </summary>
    public class Edge
    {
        public Edge(int node1, int node2)
        {
            Node1 = node1;
            Node2 = node2;
        }

        public int Node1 { get; }

        public int Node2 { get; }

        /// <summary>
        /// Edges between the same two nodes are the same edge, whichever way round.
        /// </summary>
        public class IEqualtyEdge : IEqualityComparer<Edge>
        {
            public bool Equals(Edge a, Edge b)
            {
                if (a is null || b is null) return ReferenceEquals(a, b);
                return (a.Node1 == b.Node1 && a.Node2 == b.Node2) || (a.Node1 == b.Node2 && a.Node2 == b.Node1);
            }

            public int GetHashCode(Edge edge) => System.Math.Min(edge.Node1, edge.Node2) * 397 ^ System.Math.Max(edge.Node1, edge.Node2);
        }
    }

    /// <summary>
    /// An element that goes into the analysis model of a space truss.
    /// </summary>
    public interface IFiniteElement
    {
    }
}

namespace ZENTEZO.Structures
{
    /// <summary>
    /// A point of the structure, given in model coordinates or in an element's local axes.
    /// </summary>
    public class Structure3DPoint
    {
        public Structure3DPoint(Graphics.Vector3d point, bool islocal)
        {
            Point = point;
            IsLocal = islocal;
        }

        public Graphics.Vector3d Point { get; }

        public bool IsLocal { get; }
    }
}

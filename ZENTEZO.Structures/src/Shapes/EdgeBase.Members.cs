using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Shapes
{
    public abstract partial class EdgeBase
    {
        /// <summary>
        /// Builds the edge's curve (EdgeCurve) on the given surface.
        /// </summary>
        public abstract void CreateCurve(SurfaceBase region);

        /// <summary>
        /// Rebuilds the edge's curve from its current points.
        /// </summary>
        public void RefreshPosition()
        {
            CreateCurve(Parent1);
        }

        /// <summary>
        /// The length of the edge's curve (0 before the curve is built).
        /// </summary>
        public double MinLenght
        {
            get
            {
                var pts = EdgeCurve?.Points;
                if (pts == null)
                {
                    return 0;
                }
                double length = 0;
                for (int i = 1; i < pts.Length; i++)
                {
                    length += pts[i].DistanceTo(pts[i - 1]);
                }
                return length;
            }
        }

        internal object paraminfo;

        internal bool samepoint;

        /// <summary>
        /// Neighbour records pairing this edge with another.
        /// </summary>
        internal List<EdgeKomşu> komşulist = new List<EdgeKomşu>();

        /// <summary>
        /// Edges that depend on this one (updated with it).
        /// </summary>
        internal List<EdgeBase> dependesedges = new List<EdgeBase>();

        /// <summary>
        /// Whether two different edges of one type share an end point; connectedend tells whether
        /// the shared point is the first edge's end.
        /// </summary>
        static bool IsConnectedCustToCust(EdgeBase current, ref bool connectedend, EdgeBase edge)
        {
            if (current == edge || current.GetType() != edge.GetType())
            {
                return false;
            }
            return current.IsConnected(edge, out connectedend);
        }
    }

    /// <summary>
    /// A neighbour record: two edges that are joined.
    /// </summary>
    internal class EdgeKomşu
    {
        public EdgeBase Edge1;
        public EdgeBase Edge2;

        public bool areKomşu(EdgeBase a, EdgeBase b)
        {
            var pair = new[] { Edge1, Edge2 };
            return pair.Contains(a) && pair.Contains(b);
        }

        public EdgeBase findotheredge(EdgeBase edge)
        {
            return edge == Edge1 ? Edge2 : Edge1;
        }
    }
}

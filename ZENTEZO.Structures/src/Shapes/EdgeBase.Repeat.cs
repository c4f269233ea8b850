/*
 * Edges linked through SameEdge act as one edge. The split, the parent surfaces, the curve and the
 * shared-value flag are all read and written on the root edge, which is found by following the
 * sameedge links to their end. FindConnectedEdges puts each edge in a group with the end of its
 * own chain and with every edge whose end points touch it. For each neighbour it records which of
 * that neighbour's ends matched. ApplySplitToConnectedEdges runs these groups over the parent
 * surface's sorted edges and consumes the flags in the same order. Subclasses supply the points,
 * and Move and MoveInfo work over them.
 */
using Drawing.Entities;
using ZENTEZO.Draw;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameArray;
using CoreApi.Saving;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.Shapes
{
    public abstract class EdgeBase : ShapeBase, IcontainSplitInfo
    {
        public abstract ShapePoint[] GetEdgePoints();

        public abstract EdgeBase CreateCopy();
        internal bool iscreatesameedgesframe;
        private bool ismeshed;
        /// <summary>
        /// The value is held on the root edge when it is reached through Split; SplitInfo reads and
        /// writes this edge's own copy.
        /// </summary>
        internal SplitInfo split;
        internal bool isusesamevalueconnectededges;

        private Surface4Edge parent1;

        private Surface4Edge parent2;

        /// <summary>
        /// This is the next edge in the chain; null marks the end of the chain, which is also the
        /// root.
        /// </summary>
        private EdgeBase sameedge;

        private Curve edgecurve;

        public EdgeBase()
        {
        }

        protected EdgeBase copinner()
        {
            return null!;
        }

        public bool IsMeshed
        {
            get
            {
                return true;
            }
            // Setting false also clears IsMeshed on every point from GetEdgePoints; setting true
            // changes only this edge's flag.
            set
            {
                ismeshed = value;
                if (value == false)
                {
                    foreach (var item in GetEdgePoints())
                        item.IsMeshed = false;
                }
            }
        }

        /// <summary>
        /// Walks the SameEdge chain recursively and returns the last edge of the chain.
        /// </summary>
        private EdgeBase FindSameEdgeEnd(EdgeBase edge)
        {
            EdgeBase result;
            if (edge.SameEdge == null)
            {
                result = edge;
            }
            else
            {
                result = FindSameEdgeEnd(edge.SameEdge);
            }
            return result!;
        }

        /// <summary>
        /// Runs only when a split is set and flagged as connected. Each connected edge in a group is
        /// paired with its confirst entry, which is stored per connection in order.
        /// </summary>
        internal void ApplySplitToConnectedEdges()
        {
            // The guard reads this edge's own split field, not the root's.
            if (split != null && split.isconnectededisregard)
            {
                EdgeBase[][] edges = FindConnectedEdges(GetParentEdges(), out var confirst);
                // k runs across all the groups because confirst is one flat list.
                // FindConnectedEdges adds two flag entries for each neighbour, and those are
                // exactly the slots from index 2 on. Example: if A touches only B, A's group is
                // [A, Aend, B, Bend] and k advances by 2.
                int k = 0;
                for (int i = 0; i < edges.Length; i++)
                {
                    for (int j = 2; j < edges[i].Length; j++)
                    {
                        var item = edges[i][j];
                        // The pair is [connectedend, !connectedend], so exactly one of the two
                        // branches below runs.
                        bool[] flags = confirst[k++];
                        // Reads the item's own fields rather than its root's.
                        if (item.isusesamevalueconnectededges)
                        {
                            if (flags[0])
                            {
                                item.split.splitindex.SetSpliceUVToBeginningOfArray(null!);
                            }
                            if (flags[1])
                            {
                                item.split.splitindexcount.SetSpliceUVToEndOfArray(null!);
                            }
                        }

                    }

                }
            }
        }

        private EdgeBase GetRootEdge()
        {
            // The result matches FindSameEdgeEnd; the loop ends only when it reaches an edge with
            // no link. The setter rejects only direct self-links.
            if (sameedge == null)
            {
                return this;
            }
            EdgeBase edgeBase = this;
            while (edgeBase.sameedge != null)
            {
                edgeBase = edgeBase.sameedge!;
            }
            return edgeBase;
        }

        private EdgeBase[] GetParentEdges()
        {
            // Parent1 wins over Parent2. With neither set, the edge stands alone as a one-element
            // array.
            return Parent1 == null
                ? Parent2 == null ? new EdgeBase[1] { this } : Parent2!.GetSortedEdges()
                : Parent1!.GetSortedEdges();
        }

        public SplitInfo Split
        {
            get
            {
                return GetRootEdge().split;
            }
            set
            {
                GetRootEdge().split = value;
            }
        }

        public bool IsUseSameValueConnectedEdges
        {
            get
            {
                return GetRootEdge().isusesamevalueconnectededges;
            }
            set
            {
                GetRootEdge().isusesamevalueconnectededges = value;
            }
        }

        public Surface4Edge Parent1
        {
            get
            {
                return GetRootEdge().parent1;
            }
            set
            {
                GetRootEdge().parent1 = value;
            }
        }

        public Surface4Edge Parent2
        {
            get
            {
                return GetRootEdge().parent2;
            }
            set
            {
                GetRootEdge().parent2 = value;
            }
        }

        /// <summary>
        /// The getter reads this edge's own link. The setter writes to this edge and rejects
        /// self-links.
        /// </summary>
        public EdgeBase SameEdge
        {
            get
            {
                return sameedge;
            }
            set
            {
                // Only a direct self-link is refused here; longer loops are not checked.
                if (value == this)
                {
                    throw new Exception();
                }
                sameedge = value;
            }
        }

        public Curve EdgeCurve
        {
            get
            {
                return GetRootEdge().edgecurve;
            }
            set
            {
                GetRootEdge().edgecurve = value;
            }
        }

        public static EdgeBase[][] FindConnectedEdges(EdgeBase[] edges, out bool[][] confirst)
        {
            List<EdgeBase[]> list = [];
            List<bool[]> list2 = [];
            // Each pair is compared in both directions, so a connection appears in the groups of
            // both edges.
            foreach (var item in edges)
            {
                // A side effect: both end points of line and spline edges are un-meshed before
                // grouping.
                if (item is EdgeLine item3)
                {
                    item3.P1.UnMesh();
                    item3.P2.UnMesh();
                }
                if (item is EdgeSpline item4)
                {
                    item4.P1.UnMesh();
                    item4.P2.UnMesh();
                }
                // The second slot of each group is the end of the item's same-edge chain.
                List<EdgeBase> list3 = [item, item.FindSameEdgeEnd(item)];

                foreach (var item2 in edges)
                {
                    if (item2 != item)
                    {
                        if (item2.IsConnected(item, out bool connectedend))
                        {
                            list3.Add(item2);
                            // The same flag pair is added twice, once for the neighbour and once
                            // for its chain end, so that list2 stays aligned with slots 2 and up
                            // of list3.
                            list2.Add(new bool[2] { connectedend, !connectedend });
                            list3.Add(item2.FindSameEdgeEnd(item2));
                            list2.Add(new bool[2] { connectedend, !connectedend });
                        }
                    }
                }
                list.Add([.. list3]);
                // Clearing is harmless because the spread above has already copied the group into
                // a new array.
                list3.Clear();
            }

            confirst = [.. list2];
            return [.. list];
        }

        /// <summary>
        /// Returns each edge followed by its chain end, with a false flag for every slot, so both
        /// outputs are twice the input length.
        /// </summary>
        private static EdgeBase[] ExpandWithSameEdges(EdgeBase[] edges, out bool[] flags)
        {
            List<EdgeBase> list = [];
            List<bool> list2 = [];
            foreach (var item in edges)
            {
                list.Add(item);
                list.Add(item.FindSameEdgeEnd(item));
                list2.Add(false);
                list2.Add(false);
            }
            flags = [.. list2];
            return [.. list];
        }

        /// <summary>
        /// The first match wins, and the points are checked in this order. connectedend is true
        /// when the other edge's end point matched, whichever of this edge's points it was.
        /// Example: this start equals other end, so the result is true with connectedend true.
        /// </summary>
        public virtual bool IsConnected(EdgeBase other, out bool connectedend)
        {
            connectedend = false;
            var pnt1 = this.GetStartPoint();
            var pnt2 = this.GetEndPoint();
            var pnt3 = other.GetStartPoint();
            var pnt4 = other.GetEndPoint();
            if (pnt1.IsSamePosition(pnt3))
            {
                connectedend = false;
                return true;
            }
            if (pnt1.IsSamePosition(pnt4))
            {
                connectedend = true;
                return true;
            }
            if (pnt2.IsSamePosition(pnt3))
            {
                connectedend = false;
                return true;
            }
            if (pnt2.IsSamePosition(pnt4))
            {
                connectedend = true;
                return true;
            }
            return false;
        }
        public override void CreateEntity()
        {


        }

        public override void Move(CopyData data)
        {
            foreach (var item in GetEdgePoints())
            {

                // MovePoint in CopyData moves each edge point one at a time.
                data.MovePoint(item);
            }
        }

        public override MoveInfo MoveInfo
        {
            get
            {
                ShapePoint[] edgePoints = GetEdgePoints();
                // The reference position is the midpoint of the first and last edge points; for
                // example, (0,0,0) and (2,0,0) give (1,0,0). With a single point, that point is
                // used.
                Vector3d vector3d = (edgePoints[0].pos + edgePoints[^1].pos) / 2.0;
                return new MoveInfo(vector3d, this, edgePoints);
            }
        }

        public SplitInfo SplitInfo
        {
            get
            {
                // Unlike Split, this reads this edge's field directly and does not follow the
                // SameEdge chain.
                return split;
            }
            set
            {
                split = value;
            }
        }

        public abstract ShapePoint GetStartPoint();

        public abstract ShapePoint GetEndPoint();

        public abstract void CreateCurve(SurfaceBase region);

        public override ICopyObject CreateCopy(CopyData data)
        {
            return base.CreateCopy(data);
        }

        public abstract bool IsSamePosition(EdgeBase other);
    }
}

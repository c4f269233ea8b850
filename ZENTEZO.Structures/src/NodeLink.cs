using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using System.Collections.Generic;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Link Between Two Node
    /// </summary>
    public partial class NodeLink : CoreApi.AutoSaving.AutoSavable
    {
        /// <summary>
        /// Node 1
        /// </summary>
        public NodeSt Node1 { get; private set; }

        /// <summary>
        /// Node 2
        /// </summary>
        public NodeSt Node2 { get; private set; }

        /// <summary>
        /// Is this NodeLink Used?
        /// </summary>
        public bool isused;

        /// <summary>
        /// The Link's End Release
        /// </summary>
        public LinkRelease Release;

        public int LinkFeId = 0;
        public LinkFE LinkFe;

        /// <summary>
        /// is Deleted
        /// </summary>
        public bool isdeleted = false;

        /// <summary>
        /// is Constraint
        /// </summary>
        public bool isconstraint = false;

        /// <summary>
        /// Create a NodeLink
        /// </summary>
        /// <param name="node1">Node 1</param>
        /// <param name="node2">Node 2</param>
        public NodeLink(NodeSt node1, NodeSt node2)
        {
            // Registration comes first, so a link always sits in both end nodes' link lists from
            // construction on.
            node1.links.Add(this);
            node2.links.Add(this);
            this.Node1 = node1;
            this.Node2 = node2;
        }

        /// <summary>
        /// Create Nodelink If not Exits
        /// </summary>
        /// <param name="node1"></param>
        /// <param name="node2"></param>
        /// <returns></returns>
        public static NodeLink CreateNodelinkIfNot(NodeSt node1, NodeSt node2)
        {
            //Check Exits 1-2
            foreach (var link in node1.links)
                if ((link.Node1 == node1 && link.Node2 == node2) || (link.Node1 == node2 && link.Node2 == node1))
                    return link;

            //Check Exits 2-1
            foreach (var link in node2.links)
                if ((link.Node1 == node1 && link.Node2 == node2) || (link.Node1 == node2 && link.Node2 == node1))
                    return link;

            // Reached only when neither node lists a link between the pair in either direction; a
            // new link registers itself on both nodes.
            NodeLink result = new NodeLink(node1, node2);
            return result;
        }

        /// <summary>
        /// Get array of nodes
        /// </summary>
        public NodeSt[] Nodes
        {
            get
            {
                // A new two-item array on every read, ordered Node1 then Node2; changing it does
                // not move the link.
                return new NodeSt[] { Node1, Node2 };
            }
        }

        /// <summary>
        /// Is the Node Connected by both end or once?
        /// </summary>
        public bool NotDeleteEqualsNode = false;

        /// <summary>
        /// Delete This Link
        /// </summary>
        internal void Delete()
        {
            // Only unregisters from both nodes; Node1 and Node2 still point at their old nodes and
            // isdeleted is left unchanged.
            Node1.links.Remove(this);
            Node2.links.Remove(this);
        }

        internal void ChangeNode(NodeSt old, NodeSt newnode)
        {
            // Unregister before swapping the end and register again after, so neither node keeps a
            // stale entry for this link.
            Node1?.links.Remove(this);
            Node2?.links.Remove(this);
            // Any node other than Node1 replaces Node2, even when it is not an end of this link.
            if (old == Node1) Node1 = newnode;
            else Node2 = newnode;
            Node1?.links.Add(this);
            Node2?.links.Add(this);
        }

        /// <summary>
        /// Remove From Node
        /// </summary>
        internal void IWantReallyRemove()
        {
            Node1.links.Remove(this);
            Node2.links.Remove(this);
        }

        /// <summary>
        /// Fix And Remove if Two Node Equals Endnode and True is Removed
        /// </summary>
        internal bool FixDbl()
        {
            // A link whose two ends became the same node, as after a merge, is a zero-length self
            // link.
            if (Node1 == Node2)
            {
                // With NotDeleteEqualsNode set, the self link is kept and false comes back.
                if (NotDeleteEqualsNode == false)
                {
                    this.Delete();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fix And Remove if Two Node Equals Endnode and True is Removed
        /// </summary>
        public bool RemoveAndReasssingIfTwoNodeEqualsEndNode()
        {
            // Unlike FixDbl, a self link that is kept also detaches from the node the steel lines
            // whose end A is not rigid and end B is.
            if (Node1 == Node2)
            {
                if (NotDeleteEqualsNode == false)
                {
                    this.Delete();
                    return true;
                }
                else
                {
                    // StructureElements hands out a copy, so removing elements inside this loop is
                    // allowed.
                    foreach (var item in Node1.StructureElements)
                    {
                        var line = item as SteelLine;
                        if (line != null)
                        {
                            if (line.RigidEndA == false && line.RigidEndB == true)
                            {
                                line.ReMoveConnectionNode(Node1);
                                Node1.RemoveStructureElement(item);
                            }
                        }
                    }
                }
            }
            // False here also covers a kept self link whose steel lines were detached.
            return false;
        }
    }
}

using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using UnitConversionLib;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// ZENTEZO Node
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NodeSt : CoreApi.AutoSaving.AutoSavable, INodeFEContain
    {
        /// <summary>
        /// Block Auto Analys
        /// </summary>
        internal bool BlockAraNod = false;

        /// <summary>
        /// Earthquake Delta (if its a mid floor and not have slab create on it, we need extra
        /// displacment to check the drfits
        /// </summary>
        public double? EarthQuakeDelta = null;

        /// <summary>
        /// Is used
        /// </summary>
        internal bool used = false;

        /// <summary>
        /// Node Constraints conected to this node
        /// </summary>
        public List<EdgeConstraint> edgeconstraints = new List<EdgeConstraint>();

        /// <summary>
        /// Structural element from an integrated model (e.g. IFC) which are attached to ZENTEZO but not the line connection within, since 
        /// currently no elements can be created without a line path.
        /// </summary>
        public List<StructureElement> StructureElementsNotLinked = new List<StructureElement>();

        /// <summary>
        /// Will be added also not attached element (may cause node have no element so be carefull)
        /// </summary>
        internal bool ForceAdd = false;

        /// <summary>
        /// Create a New Node Object
        /// </summary>
        public NodeSt()
        {
        }

        /// <summary>
        /// Get Node Info
        /// </summary>
        /// <param name="issimple"></param>
        /// <returns></returns>
        public string GetObjectStringInfo(bool issimple)
        {
            // FE ID stays 0 until set, and the node's DesignNo is what identifies the joint.
            return "Node: Joint[" + DesignNo + "] FE ID=" + NodeFeId + " Edge Coords (m)=" + NodeLocation.ToStringInfo();
        }

        /// <summary>
        /// Make A Structure Node Which Conect Element
        /// </summary>
        /// <param name="connectionpoint"></param>
        public NodeSt(Vector3d connectionpoint)
        {
            NodeLocation = connectionpoint;
        }

        /// <summary>
        /// Create New Node and Set X Y Z Coordinate
        /// </summary>
        public NodeSt(double x, double y, double z)
        {
            var vx = new Vector3d(x, y, z);
            NodeLocation = vx;
        }

        /// <summary>
        /// Get or Set Node Location
        /// </summary>
        public Vector3d NodeLocation { get; set; }

        /// <summary>
        /// The node location under the name its callers use.
        /// </summary>
        public Vector3d Position { get => NodeLocation; set => NodeLocation = value; }

        public Vector3d position { get => NodeLocation; set => NodeLocation = value; }

        public Vector3d DirectPosition { get => NodeLocation; set => NodeLocation = value; }

        public Vector3d JointPoint { get => NodeLocation; set => NodeLocation = value; }

        public Vector3d BasePoint { get => NodeLocation; set => NodeLocation = value; }

        public Vector3d OriginPoint { get => NodeLocation; set => NodeLocation = value; }

        public Vector3d Coordinate { get => NodeLocation; set => NodeLocation = value; }

        public double X => NodeLocation.X;

        public double Y => NodeLocation.Y;

        public double Z => NodeLocation.Z;

        public Vector3d Location { get => NodeLocation; set => NodeLocation = value; }

        public Vector3d _Location { get => NodeLocation; set => NodeLocation = value; }

        public float _X { get => (float)NodeLocation.X; set => NodeLocation = new Vector3d(value, NodeLocation.Y, NodeLocation.Z); }

        public float _Y { get => (float)NodeLocation.Y; set => NodeLocation = new Vector3d(NodeLocation.X, value, NodeLocation.Z); }

        public float _Z { get => (float)NodeLocation.Z; set => NodeLocation = new Vector3d(NodeLocation.X, NodeLocation.Y, value); }

        public string Name { get; set; }

        /// <summary>
        /// Whether the other node is at this node's place, within ofset.
        /// </summary>
        public bool IsSame(NodeSt other, double ofset)
        {
            return NodeLocation.DistanceTo(other.NodeLocation) <= ofset;
        }

        /// <summary>
        /// Is a End Point of Frame
        /// </summary>
        /// <returns></returns>
        public bool IsFrameEndNode()
        {
            return StructureElementsComparer.IsFrameEndNode(this);
        }

        /// <summary>
        /// Hardly Replace This Node with New One, Call This If You want
        /// </summary>
        internal void ApplyNewNode(NodeSt a)
        {
            // Only elements of this node, attached or not linked, are rewired to the new node.
            foreach (var item in StructureElements.Concat(StructureElementsNotLinked).ToArray())
            {
                if (item is SteelLine)
                {
                    var line = item as SteelLine;
                    line.ReMoveConnectionNode(this);
                    line.AddConnectionNode(a);
                }
                if (item is Element3D)
                {
                    var c = item as Element3D;
                    for (int i = 0; i < c.Nodes.Length; i++)
                    {
                        var node = c.Nodes[i];
                        // Matches by reference, so only this node is replaced.
                        if (node == this)
                        {
                            c.Nodes[i] = a;
                        }
                    }
                }
                if (item is SlabBase)
                {
                    var c = item as SlabBase;
                    var ms = c.MeshArea;
                    for (int i = 0; i < ms.Nodes.Count; i++)
                    {
                        var node = ms.Nodes[i];
                        if (node == this)
                        {
                            ms.Nodes[i] = a;
                        }
                    }
                }
            }
            // Only the element lists are cleared; links remain and still point at this node.
            structureElements.Clear();
            StructureElementsNotLinked.Clear();
        }

        /// <summary>
        /// Prepare For Fe
        /// </summary>
        public void PrepareForFe()
        {
            foreach (var link in links)
            {
                // Links not flagged as used keep their FE id and constraint flag.
                if (link.isused == false)
                {
                    continue;
                }

                link.LinkFeId = 0;
                link.isconstraint = false;
            }
        }

        /// <summary>
        /// Add a StructureElement to Node
        /// </summary>
        /// <param name="element">element</param>
        public void AddStructureElement(StructureElement element)
        {
            structureElements.Add(element);
        }

        /// <summary>
        /// Remove a Structure Element From Node
        /// </summary>
        /// <param name="element"></param>
        public void RemoveStructureElement(StructureElement element)
        {
            structureElements.Remove(element);
        }
        /// <summary>
        /// Gets all structure elements conect to this node including the ols which are not attached but in StructureElementNotLik
        /// </summary>
        public StructureElement[] StructureElementsLinked
        {
            get
            {
                // The HashSet drops an element reached through more than one link or through both
                // ends of a link.
                var r = new HashSet<StructureElement>(structureElements);
                r.UnionWith(StructureElementsNotLinked);
                foreach (var link in this.links)
                {
                    foreach (var node in link.Nodes)
                    {
                        // This node's own and not-linked elements are added first; links add the
                        // elements of the linked nodes.
                        foreach (var st in node.StructureElements)
                        {
                            r.Add(st);
                        }
                    }
                }
                return r.ToArray();
            }
        }
        /// <summary>
        /// Structure elements attached directly to this node
        /// </summary>
        public StructureElement[] StructureElements => structureElements.ToArray();
        List<StructureElement> structureElements = new List<StructureElement>();

        /// <summary>
        /// Element Count
        /// </summary>
        public int ConnectedElementCount => StructureElementsLinked.Length;

        /// <summary>
        /// Element Count
        /// </summary>
        public int ConnectedElementCountDirect => StructureElements.Length + StructureElementsNotLinked.Count;

        /// <summary>
        /// Link Count
        /// </summary>
        public int LinkCount => links.Count;

        /// <summary>
        /// All NodeLinks
        /// </summary>
        public NodeLink[] Links => links.ToArray();

        /// <summary>
        /// Add NodeLinks
        /// </summary>
        /// <param name="links"></param>
        internal void AddLinks(params NodeLink[] links)
        {
            // AddRange adds the links here, and the loop registers each link on its other end
            // without checking for duplicates.
            this.links.AddRange(links);
            foreach (var link in links)
            {
                // A self link, with both ends on this node, is added to this node's list a second
                // time.
                if (link.Node1 == this)
                    link.Node2.links.Add(link);
                else
                    link.Node1.links.Add(link);
            }
        }

        /// <summary>
        /// Delete Node Links
        /// </summary>
        /// <param name="deletelinks"></param>
        internal void RemoveLinks(params NodeLink[] deletelinks)
        {
            foreach (var link in deletelinks)
            {
                // Throws when the link has both ends on this node, because no other node exists.
                var other = link.Nodes.First(t => t != this);
                other.links.Remove(link);
                link.isdeleted = true;
            }

            // Removes every link flagged deleted, including ones flagged before this call.
            links.RemoveAll(t => t.isdeleted);
        }

        /// <summary>
        /// Is the other node this node or connected to it by a link
        /// </summary>
        public bool IsConnectedWithLinkOrSame(NodeSt other)
        {
            return other == this || IsConnectedWithLink(other);
        }

        public bool IsConnectedWithLink(NodeSt other)
        {
            foreach (var li in links)
            {
                // A self link matches this node itself.
                if (li.Node1 == other || li.Node2 == other)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Is the element connected to this node
        /// </summary>
        public bool IsConnected(StructureElement element)
        {
            return StructureElementsLinked.Contains(element);
        }

        /// <summary>
        /// Is an element of the given type connected to this node
        /// </summary>
        public bool IsConnected(Type element)
        {
            return StructureElementsLinked.Any(t => element.IsInstanceOfType(t));
        }

        /// <summary>
        /// Is this node or a linked node restrained by a foundation (a foundation edge, or the soil
        /// springs of a single footing the node stands on)
        /// </summary>
        public bool IsConnectedFoundation()
        {
            // Checks this node, every node reached through a link, and the node itself once more
            // at the end.
            foreach (var link in links)
                foreach (var node in link.Nodes)
                    if (node.ContainRestaint())
                        return true;
            return ContainRestaint() || StructureElements.Select(e => e.Structure).FirstOrDefault(s => s != null)?.Elements
                .OfType<StructureElements.Foundation.FoundationSingle>().Any(f => f.Carries(NodeLocation)) == true;
        }

        /// <summary>
        /// This contains a Restraint?
        /// </summary>
        public bool ContainRestaint()
        {
            foreach (var item in this.edgeconstraints)
                if (item.ConstraintType == ConstraintsType.Foundation)
                    return true;
            return false;
        }

        /// <summary>
        /// Replace Matching Nodes (use matginenumerator)
        /// </summary>
        public static void ReplaceNode(NodeSt oldnode, NodeSt newnode, IList<NodeSt> testnodes, StructureElement element)
        {

            // Every occurrence in the list is replaced, but the element moves between the two
            // nodes only once.
            for (int var = 0; var < testnodes.Count; var++)
            {
                if (testnodes[var] == oldnode)
                {
                    testnodes[var] = newnode;
                }
            }
            oldnode.RemoveStructureElement(element);
            newnode.AddStructureElement(element);
        }

        /// <summary>
        /// Return X Y Z
        /// </summary>
        public override string ToString()
        {
            try
            {
                // A default location prints as "[0.000,0.000,0.000]"; the catch is there so
                // debugger and log text never throws.
                return "[" + NodeLocation.X.ToString("F3") + "," + NodeLocation.Y.ToString("F3") + "," + NodeLocation.Z.ToString("F3") + "]";
            }
            catch
            {
                return "Node";
            }
        }

        /// <summary>
        /// Location Story
        /// </summary>
        public Story Story { get; set; }

        /// <summary>
        /// grid 1 
        /// </summary>
        public Grid Grid1 { get; set; }
        /// <summary>
        /// grid 2 
        /// </summary>
        public Grid Grid2 { get; set; }

        /// <summary>
        /// Apptag 
        /// </summary>
        [NonSerialized]
        public object AppTag;

        /// <summary>
        /// Node Linked With Link?
        /// </summary>
        internal List<NodeLink> links = new List<NodeLink>();

        /// <summary>
        /// FEM Calculation Reference
        /// </summary>
        public NodeFE NodeFe
        {
            get
            {
                if (_nodeFeref == null)
                    return null;
                // The analysis object is held through a weak reference, so this node does not keep
                // it alive.
                var fe = _nodeFeref.TryGetTarget(out var result);
                if (fe)
                    return result as NodeFE;
                // A reference set earlier whose target has been collected throws instead of
                // returning null; null means no reference was ever set.
                throw new ObjectDisposedException("Fe has been Removed");
            }
        }
        WeakReference<NodeFE> _nodeFeref = null;

        /// <summary>
        /// Ties the node to its node in the finite element model just built.
        /// </summary>
        internal void SetNodeFe(NodeFE fe) => _nodeFeref = new WeakReference<NodeFE>(fe);
        NodeFE INodeFEContain.NodeFE => NodeFe;

        /// <summary>
        /// Design No
        /// </summary>
        public int DesignNo = 0;

        /// <summary>
        /// Node FE Id
        /// </summary>
        public int NodeFeId = 0;



        protected override void ObjectCreated()
        {
        }
    }
}

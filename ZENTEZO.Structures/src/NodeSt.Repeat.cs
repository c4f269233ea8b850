using CoreApi.AutoSaving;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Grids;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using CoreApi;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Represents a joint connecting structure elements.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NodeSt : AutoSavable, INodeFEContain, IStringInfoObject
    {
        /// <summary>
        /// Base joint constructor
        /// </summary>
        public NodeSt() : base()
        {
        }

        /// <summary>
        /// Returns string info for object, if the issimple is true add only ids
        /// </summary>
        public string GetObjectStringInfo(bool issimple)
        {
            // Always returns null whatever issimple is, so callers must handle a null info string.
            return null;
        }

        /// <summary>
        /// Joint constructor by the location 
        /// </summary>
        public NodeSt(Vector3d connectionpoint)
        {
        }

        /// <summary>
        /// Is node connected to other by link
        /// </summary>
        public bool IsConnectedWithLink(NodeSt other)
        {
            // Always reports true, even when other is null or the same node.
            return true;
        }
        /// <summary>
        /// Is node element connected. In ZENTEZO a node can be connected with radius
        /// </summary>
        public bool IsConnected(StructureElement element)
        {
            // Always true for any element, including one never added through AddStructureElement.
            return true;
        }

        /// <summary>
        /// Is elemnet connected a type of element class 
        /// </summary>
        public bool IsConnected(Type element)
        {
            // Always true regardless of the type passed.
            return true;
        }


        /// <summary>
        /// Is node connected for foundation
        /// </summary>
        public bool IsConnectedFoundation()
        {
            // Always true, so every joint reads as connected to a foundation.
            return true;
        }


        /// <summary>
        /// Joint constructor by the location values
        /// </summary>
        public NodeSt(double x, double y, double z)
        {
        }

        /// <summary>
        /// Returns joint's 100% offset's location
        /// </summary>
        public Graphics.Vector3d NodeLocation { get; set; }


        /// <summary>
        /// Returns if node is frame end node
        /// </summary>
        public bool IsFrameEndNode()
        {
            // Always true, so every joint is treated as a frame end node.
            return true;
        }

        /// <summary>
        /// Replaces joint for all its connections 
        /// </summary>
        internal void ReplaceNode(NodeSt newnode)
        {
        }


        /// <summary>
        /// Prepares the joint for finite element analysis
        /// </summary>
        public void PrepareForFe()
        {
        }


        /// <summary>
        /// Fe proses sonuclarında soket node uretir
        /// </summary>
        private void UpdateFiniteNode()
        {
        }



        /// <summary>
        /// Adds structure element to node
        /// </summary>
        /// <param name="element">Element to add</param>
        public void AddStructureElement(StructureElement element)
        {
        }


        /// <summary>
        /// Removes structure element from node
        /// </summary>
        public void RemoveStructureElement(StructureElement element)
        {
        }



        /// <summary>
        /// Returns structure elements that are connected directly, including the ones connected with a radius
        /// </summary>
        public StructureElement[] StructureElementsLinked { get; }

        /// <summary>
        /// Returns structure elements that are connected directly
        /// </summary>
        public StructureElement[] StructureElements { get; }


        /// <summary>
        /// Returns how many structure elements are connected directly
        /// </summary>
        public int ConnectedElementCount { get; }


        /// <summary>
        /// Returns how many structure elements are connected indirectly
        /// </summary>
        public int LinkCount { get; }


        /// <summary>
        /// Returns struture elements connected indirectly
        /// </summary>
        public NodeLink[] Links { get; }


        /// <summary>
        /// Adds a link for calculating indirect node connections
        /// </summary>
        internal void AddLinks(params NodeLink[] links)
        {
        }

        /// <summary>
        /// Takes any number of links; an empty call passes an empty array, not null.
        /// </summary>
        internal void RevomeLink(params NodeLink[] deletelinks)
        {
        }

        /// <summary>
        /// Returns joint's info
        /// </summary>
        public override string ToString()
        {
            // Returns null, so string formatting of a joint yields an empty string rather than
            // joint info.
            return null;
        }



        /// <summary>
        /// Returns story of joint
        /// </summary>
        public Story Story { get; set; }


        /// <summary>
        /// Returns first grid of joint
        /// </summary>
        public Grid Grid1 { get; set; }


        /// <summary>
        /// Returns second grid of joint
        /// </summary>
        public Grid Grid2 { get; set; }


        /// <summary>
        /// Returns finite element joint
        /// </summary>
        public NodeFE NodeFe { get; }

        /// <summary>
        /// Explicit interface member, reachable only through an INodeFEContain reference, and it
        /// returns the same value as NodeFe.
        /// </summary>
        NodeFE INodeFEContain.NodeFE
        {
            // No separate storage; reads the public NodeFe property.
            get => NodeFe;
        }

        /// <summary>
        /// Executes when structure created
        /// </summary>
        protected override void ObjectCreated()
        {
        }

        /// <summary>
        /// Always true, so every joint reports a restraint.
        /// </summary>
        public bool ContainRestaint()
        {
            return true;
        }

        /// <summary>
        /// Static form taking the old node, the new node, a candidate node list and an element; the
        /// instance ReplaceNode takes only the new node.
        /// </summary>
        public static void ReplaceNode(NodeSt oldnode, NodeSt newnode, IList<NodeSt> testnodes, StructureElement element)
        {
        }
    }
}

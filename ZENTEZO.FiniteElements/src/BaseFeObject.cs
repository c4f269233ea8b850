using System.Linq;
using CoreApi.AutoSaving;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    public abstract class BaseFeObject : AutoSavable
    {
        /// <summary>
        /// Virtual, so each element type can supply its own copy, node list and node replacement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual BaseFeObject CreateCopy()
        {
            return null;
        }

        /// <summary>
        /// Dictionary keys are unique, so each node can map to at most one replacement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ReplaceNodes(Dictionary<NodeFE,NodeFE> nodesdata)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFiniteelementZeroMass()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual NodeFE[] ExtractNodes()
        {
            return null;
        }

        /// <summary>
        /// The links that join a node of this object to a node of the other, each once; empty when
        /// either object has no nodes.
        /// </summary>
        public LinkFE[] FindLinks(BaseFeObject other)
        {
            var nodes = ExtractNodes();
            var othernodes = other?.ExtractNodes();
            if (nodes == null || othernodes == null) return new LinkFE[0];
            return nodes.SelectMany(n => othernodes.SelectMany(o => n.FindLinks(o))).Distinct().ToArray();
        }

        /// <summary>
        /// The model object (frame, plate, wall...) this finite-element object was made for.
        /// </summary>
        public virtual IPhysicalElement PhysicalElement { get; set; }

        /// <summary>
        /// Number given by FeStructure.CreateElementNodesEtcID (1-based, per kind of object).
        /// </summary>
        public int ID { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseFeObject()
        {
        }
    }
}

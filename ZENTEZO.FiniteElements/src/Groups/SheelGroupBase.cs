using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Collections.Generic;

namespace ZENTEZO.FiniteElements.Groups
{
    /// <summary>
    /// Shell group base; the internal constructor allows creation without a physical element or
    /// material.
    /// </summary>
    public abstract partial class SheelGroupBase : FiniteElementGroup
    {
        internal SheelGroupBase()
        {
        }
        public SheelGroupBase(IPhysicalElement fizikseleleman, MaterialFE malzeme)
        {
        }

        /// <summary>
        /// Adds the node to the pool unless it is already there.
        /// </summary>
        protected static void updatepool(List<NodeFE> pool, NodeFE node)
        {
            if (node != null && !pool.Contains(node))
                pool.Add(node);
        }
    }
}

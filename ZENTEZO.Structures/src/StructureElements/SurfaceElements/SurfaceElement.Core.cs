using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public abstract partial class SurfaceElement
    {
        /// <summary>
        /// A node at the middle of the bound, or null without a bound.
        /// </summary>
        NodeSt GetGravityCenter()
        {
            return Bound == null ? null : new NodeSt(Bound.CalculateMidPoint());
        }
    }
}

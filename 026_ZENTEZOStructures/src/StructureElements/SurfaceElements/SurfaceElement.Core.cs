using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public abstract partial class SurfaceElement
    {
        /// <summary>
        /// Rebuilds the element on its (new) bound and holes.
        /// </summary>
        void RegenerateChilds()
        {
            isupdaterequired = true;
            UpdateStructureElement();
        }

        /// <summary>
        /// A node at the middle of the bound, or null without a bound.
        /// </summary>
        NodeSt GetGravityCenter()
        {
            return Bound == null ? null : new NodeSt(Bound.CalculateMidPoint());
        }

        /// <summary>
        /// The plane of the bound (default without a bound).
        /// </summary>
        PlaneD GetPlane()
        {
            return Bound == null ? default : Bound.CalculatePlane();
        }

        /// <summary>
        /// The nodes on the copy's edges (the mesh of the copy is made on them).
        /// </summary>
        static IEnumerable<NodeSt> CopyMeshProperties(SurfaceElement from, SurfaceElement to)
        {
            return to.GetAllEdges().SelectMany(e => new[] { e.startnode, e.endnode }).Where(n => n != null);
        }
    }
}

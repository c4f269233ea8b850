#region

using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Walls;


#endregion

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    /// <summary>
    /// Describes one edge of a surface element and the members connected along it.
    /// </summary>
    public partial class SurfaceEdgeConnectivityModel
    {
        #region ctors

        public SurfaceEdgeConnectivityModel(SurfaceElement surface, Edges.Edge edge, params StructureElement[] members)
        {
            surfaceElement = surface;
            CloseEdge = edge;
            // The members are copied into a new list, so later changes to the caller's array don't
            // affect it; a null array throws.
            connectedmembers = members.ToList();
        }

        #endregion

        #region

        /// <summary>
        /// The initializer is always overwritten by the constructor.
        /// </summary>
        public List<StructureElement> connectedmembers { get; private set; } = new List<StructureElement>();
        public bool SkipGeometricConstraint { get; set; }

        public bool IsEquilibriumResponse { get; set; }

        /// <summary>
        ///     If it is true , Kar Akışı Moment Dağılım yüzdeleri ile hesaplanır.Geo Kar Akışları bunla uyumsuz.
        /// </summary>
        public bool IsInflextionPointResponse { get; set; }

        /// <summary>
        ///     YüzeyElemanının Ucundaki Noktalar Farklı çözülür. Farklı elemanlarla...
        /// </summary>
        public Edges.Edge CloseEdge { get; }

        public SurfaceElement surfaceElement { get; }

        /// <summary>
        ///     True ise Edge üzerindeki elemanların alt segmentlerine kuvvet aktarılır.
        /// </summary>
        public bool DataFromSegments { get; set; }

        #endregion
    }
}

using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures.StructureElements
{
    // Surface edge models that FastSurfaceFrameConnector calls.
    public abstract partial class StructureElement
    {
        /// <summary>
        /// A surface's edges as connectivity models (its last ones where it has them, kept with
        /// the members linked to them); none for other elements.
        /// </summary>
        public SurfaceEdgeConnectivityModel[] GetSurfaceEdgeConnectivityModels()
        {
            if (!(this is SurfaceElement surface))
                return new SurfaceEdgeConnectivityModel[0];
            return surface.LastEdgeModels ??= surface.GetAllEdges().Select(e => new SurfaceEdgeConnectivityModel(surface, e, new StructureElement[0])).ToArray();
        }
    }

    public static class StructureElementSelfTypes
    {
        /// <summary>
        /// The elements' own parts of type T: their surface edge models.
        /// </summary>
        public static List<T> GetSelfTypes<T>(this StructureElement[] all)
        {
            return all.SelectMany(e => e.GetSurfaceEdgeConnectivityModels()).OfType<T>().ToList();
        }
    }
}

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public partial class SurfaceEdgeConnectivityModel
    {
        /// <summary>
        /// The edge's end points in the model.
        /// </summary>
        public (Vector3d Start, Vector3d End) GlobalLine2d => (CloseEdge.StartLocation, CloseEdge.EndLocation);
    }
}

namespace ZENTEZO.Structures.ElementConnectors.ModelConnectors
{
    // The element kind tests and the vector length that FastSurfaceFrameConnector calls.
    static class FastSurfaceFrameConnectorExtensions
    {
        public static bool IsColumn(this StructureElements.StructureElement element) => element is StructureElements.Frames.Column;

        public static bool IsFrame(this StructureElements.StructureElement element) => element is StructureElements.Frames.Frame;

        public static double Magnitude(this Vector3d v) => v.Length;
    }
}

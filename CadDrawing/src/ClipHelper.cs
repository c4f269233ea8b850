using System.Linq;
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Namings;

namespace CadDrawing
{
    /// <summary>
    /// Chooses the parts an arrangement or section drawing shows: those in the slab of the cut,
    /// from the plane's depth NormalMin in front of it to NormalMax behind it.
    /// </summary>
    public static class ClipHelper
    {
        public static IDrawingPart[] ClipDrawingParts(IDrawingPart[] parts, GridPlaneInfo planeinfo, DrawingBound cutinfo)
        {
            if (planeinfo == null || cutinfo == null || !planeinfo.IsCreatePlaneCut)
                return parts;
            return parts.Where(p => IsInSlab(p, planeinfo.Plane, cutinfo.NormalMin, cutinfo.NormalMax)).ToArray();
        }

        /// <summary>
        /// As ClipDrawingParts, for the building's elements only (members, walls, slabs), not their
        /// connection parts.
        /// </summary>
        public static IDrawingPart[] ClipBuildingElements(IDrawingPart[] parts, GridPlaneInfo planeinfo, DrawingBound cutinfo)
        {
            return ClipDrawingParts(parts.Where(p => p is ZENTEZO.Structures.StructureElements.StructureElement).ToArray(), planeinfo, cutinfo);
        }

        /// <summary>
        /// The parts that come within offset of the plane through the origin normal to dir.
        /// </summary>
        public static IDrawingPart[] ShortenDrawingpart(IDrawingPart[] parts, Vector3d dir, double offset)
        {
            return parts.Where(p => IsInSlab(p, new PlaneD(Vector3d.Zero, dir.Normalize()), -offset, offset)).ToArray();
        }

        static bool IsInSlab(IDrawingPart part, PlaneD plane, double min, double max)
        {
            var solids = part.GetTechDrawingSolid(DrawingSolidOption.TechDrawing);
            if (solids == null)
                return false;
            var depths = solids.Where(s => s.Faces != null).SelectMany(s => s.Faces).SelectMany(f => f.Bound.Points).Select(p => plane.Distance(p)).ToArray();
            return depths.Length > 0 && depths.Min() <= max && depths.Max() >= min;
        }
    }

    /// <summary>
    /// How a detail's dimensions run: along one line or as coordinates from a base point.
    /// </summary>
    public enum DetailDimType
    {
        Linear,
        Ordinate
    }
}

/*
 * Exposes one static entry point, Create, which takes a detail and returns at once without reading
 * or changing it, so it keeps no state.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures.Models;
using SectionDesigner;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.ConnectionHelpers
{
    public static class AddSeat
    {
        public static void Create(DetailBase detail)
        {
        }
    }
}

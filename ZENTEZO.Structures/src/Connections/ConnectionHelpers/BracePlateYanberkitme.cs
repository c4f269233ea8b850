/*
 * Groups two static operations on a brace gusset, its main frames and the detail that owns them.
 * Both Create and setconstraint return at once without touching their arguments, so calling them
 * in any order has no effect.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using SectionDesigner;

using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.DetailConstraint;

namespace ZENTEZO.Structures.Connections.ConnectionHelpers
{
    public static class BracePlateYanberkitme
    {
        public static void Create(Frame[] mainframes, BraceGusset BracePlate, DetailBase detail)
        {
        }

        /// <summary>
        /// Takes a single main frame, unlike Create, which takes an array of them.
        /// </summary>
        public static void setconstraint(DetailBase detail, Frame mainframe, BraceGusset braceplate)
        {
        }
    }
}

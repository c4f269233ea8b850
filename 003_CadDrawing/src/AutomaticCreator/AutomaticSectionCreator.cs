using CadDrawing.DrawingParts;
using System.Runtime;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;

using WW.Math;


using CadDrawing.HiddenLines;
using CadDrawing.DrawingPages;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace CadDrawing.AutomaticCreator
{
    /// <summary>
    /// Places one section view for a Part. Plates and frame members get their bounds from separate
    /// methods before the bound is applied.
    /// </summary>
    public class AutomaticSectionCreator
    {
        private Part part;
        private double extendLength;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticSectionCreator(Part part) { }

        public Part Part { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double ExtendLength { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// testbound holds sections already placed, so IsBoundFree can check for overlap. It is
        /// null by default, which means there is nothing to compare against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectionViewDrawing Insert(Vector2d newdrawingposition, bool addconnectors = true, SectionViewDrawing[] testbound = null) { return null; }
        /// <summary>
        /// Bound for a section through a plate, taking the neighbouring parts into account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DrawingBound GetPlateSectionBound(Part[] parts, PartPlate plate) { return null; }
        /// <summary>
        /// Bound for a section through a frame member, taking the neighbouring parts into account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DrawingBound GetFrameSectionBound(Part[] parts, FramePartBase frame) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplySectionBound(DrawingBound bound) { }
        /// <summary>
        /// The result is true when the bound does not collide with any of the given drawings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsBoundFree(SectionViewDrawing[] drawings, DrawingBound bound) { return true; }
    }
}

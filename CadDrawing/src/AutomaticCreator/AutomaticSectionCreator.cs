using CadDrawing.DrawingParts;
using System.Linq;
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
        public AutomaticSectionCreator(Part part) { this.part = part; extendLength = 50; }

        public Part Part { [MethodImpl(MethodImplOptions.NoInlining)] get => part; [MethodImpl(MethodImplOptions.NoInlining)] set => part = value; }
        /// <summary>
        /// How far (model metres) the section line reaches past the parts it cuts.
        /// </summary>
        public double ExtendLength { [MethodImpl(MethodImplOptions.NoInlining)] get => extendLength; [MethodImpl(MethodImplOptions.NoInlining)] set => extendLength = value; }

        /// <summary>
        /// testbound holds sections already placed, so IsBoundFree can check for overlap. It is
        /// null by default, which means there is nothing to compare against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectionViewDrawing Insert(Vector2d newdrawingposition, bool addconnectors = true, SectionViewDrawing[] testbound = null)
        {
            // A section across the part at its middle, at the main drawing's scale, placed with its
            // lower left corner at the position on the main drawing's page; none where a placed
            // section already cuts.
            var main = part.ParentDrawing;
            var parts = main.drawingparts.ToArray();
            var bound = part.ParentObject is PartPlate plate ? GetPlateSectionBound(parts, plate) : GetFrameSectionBound(parts, part.ParentObject as FramePartBase);
            if (bound == null)
                return null;
            ApplySectionBound(bound);
            if (testbound != null && !IsBoundFree(testbound, bound))
                return null;
            var section = new SectionViewDrawing(main, bound);
            section.CalculateDrawing(main.ParentPage?.IsCalculateMultithread);
            section.PlaceBeside(main, newdrawingposition, addconnectors ? new DrawingConnectors.SectionViewConnectors(main, section) : null);
            return section;
        }
        /// <summary>
        /// Bound for a section through a plate, taking the neighbouring parts into account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DrawingBound GetPlateSectionBound(Part[] parts, PartPlate plate) { return CutAcross(parts, parts.FirstOrDefault(p => p.ParentObject == plate) ?? part); }
        /// <summary>
        /// Bound for a section through a frame member, taking the neighbouring parts into account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DrawingBound GetFrameSectionBound(Part[] parts, FramePartBase frame) { return CutAcross(parts, parts.FirstOrDefault(p => frame != null && p.ParentObject == frame) ?? part, part.ParentObject is ZENTEZO.Structures.StructureElements.Frames.Frame member ? member.EndPoint - member.StartPoint : (Vector3d?)null); }

        /// <summary>
        /// The line across the cut part's longer side (a member's axis, none where the member is
        /// seen end on) at its middle, over the part and the parts it crosses there beside it (as
        /// far as the part's own width past it), ExtendLength past them: its ends (model points on
        /// the main drawing) are p1 and p2.
        /// </summary>
        DrawingBound CutAcross(Part[] parts, Part cut, Vector3d? axis = null)
        {
            var b = cut.PartBound;
            if (b == null)
                return null;
            var view = cut.ParentDrawing.ViewInfo;
            double ax = axis?.Dot(view.Right) ?? b.Right - b.Left, ay = axis?.Dot(view.Up) ?? b.Top - b.Bottom;
            if (axis != null && System.Math.Abs(ax) + System.Math.Abs(ay) < 1e-6 * axis.Value.Length)
                return null;
            bool alongx = System.Math.Abs(ax) >= System.Math.Abs(ay);
            double at = alongx ? (b.Left + b.Right) / 2 : (b.Bottom + b.Top) / 2;
            double min = alongx ? b.Bottom : b.Left, max = alongx ? b.Top : b.Right, width = max - min;
            double partmin = min, partmax = max;
            foreach (var other in parts.Where(p => p.PartBound != null && !(p is GridPart)))
            {
                var o = other.PartBound;
                double lo = alongx ? o.Left : o.Bottom, hi = alongx ? o.Right : o.Top;
                double olo = alongx ? o.Bottom : o.Left, ohi = alongx ? o.Top : o.Right;
                // A neighbour crossed by the line and touching the cut part's side.
                if (lo <= at && at <= hi && olo <= partmax && ohi >= partmin)
                {
                    min = System.Math.Min(min, System.Math.Max(olo, partmin - width));
                    max = System.Math.Max(max, System.Math.Min(ohi, partmax + width));
                }
            }
            double ext = extendLength * DrawingBase.ModelToMilimeter;
            Vector3d ToModel(double along, double across) => view.UnProject((alongx ? new Vector3d(along, across, 0) : new Vector3d(across, along, 0)) / DrawingBase.ModelToMilimeter);
            var p1 = ToModel(at, min - ext);
            var p2 = ToModel(at, max + ext);
            return new DrawingBound(p1, p2, p2, p1, (p1 + p2) / 2, DrawViewType.Side);
        }

        /// <summary>
        /// The section line's extent on the main drawing (drawing millimetres, shortened).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplySectionBound(DrawingBound bound)
        {
            var main = part.ParentDrawing;
            var a = main.TransformPoint(bound.p1);
            var b = main.TransformPoint(bound.p2);
            bound.MinXTransformed = System.Math.Min(a.x, b.x); bound.MaxXTransformed = System.Math.Max(a.x, b.x);
            bound.MinYTransformed = System.Math.Min(a.y, b.y); bound.MaxYTransformed = System.Math.Max(a.y, b.y);
        }
        /// <summary>
        /// The result is true when the bound does not collide with any of the given drawings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsBoundFree(SectionViewDrawing[] drawings, DrawingBound bound)
        {
            // Two section lines on one drawing collide where they lie within the extension of
            // each other.
            double tol = extendLength * DrawingBase.ModelToMilimeter;
            return !drawings.Where(d => d?.SectionBound != null && d.MainDrawing == part.ParentDrawing).Select(d => d.SectionBound).Any(o =>
                o.MinXTransformed <= bound.MaxXTransformed + tol && bound.MinXTransformed <= o.MaxXTransformed + tol
                && o.MinYTransformed <= bound.MaxYTransformed + tol && bound.MinYTransformed <= o.MaxYTransformed + tol);
        }
    }
}

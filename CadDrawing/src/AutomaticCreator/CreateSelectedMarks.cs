/*
 * Places part marks on the drawings of the given parts. Each part gets a marker suited to its
 * kind, and its leader and label positions are taken from the part's automatic mark locations,
 * optionally skipping locations whose bound hits marks already on the drawing.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Namings;
using System.Linq;
using System.Runtime.CompilerServices;
using CadDrawing.CadEntities;
using CadDrawing.CadEntities.Markers;
using CadDrawing.Settings;

using CadDrawing.DrawingPages;
using CadDrawing.DrawingParts;
using CadDrawing.EdgeResults;
using WW.Cad.Model.Entities;
using WW.Math;


namespace CadDrawing.AutomaticCreator
{
    public class CreateSelectedMarks
    {
        public bool IsOnlyOneMark;
        public Part[] Parts;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CreateSelectedMarks(Part[] markparts, bool isonlyonemark = false)
        {
            Parts = markparts;
            IsOnlyOneMark = isonlyonemark;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(bool autoarrangemarks, bool isaddtographics, bool iscontrolismarkable)
        {
            // A mark for each part given (only the first with IsOnlyOneMark), as the drawing marks
            // its parts: at the part's first mark location, or, arranged, at the first one clear
            // of the marks already on the drawing.
            var parts = (Parts ?? new Part[0]).Where(p => p?.ParentDrawing != null && (!iscontrolismarkable || p.Ismarkable()));
            // Take(1) applies after the filter, so the first part that has a drawing and passes
            // the markable test is the one marked.
            if (IsOnlyOneMark)
                parts = parts.Take(1);
            foreach (var part in parts.ToArray())
            {
                var drawing = part.ParentDrawing;
                // Bolt, anchor and hole parts get their own marker types; Part is set on each
                // marker afterwards.
                PartMarker mark = part is BoltPart ? new BoltMarker() : part is AnchorPart ? new AnchorMarker() : part is BoltHolePart ? new BoltHoleMarker() : new PartMarker(part);
                mark.Part = part;
                mark.TextHeight = DefaultValues.textScale * 3.5;
                mark.Create();
                // The placed bounds are read afresh for every part, so marks from earlier passes
                // count, but only when isaddtographics put them on the drawing.
                var placed = drawing.CadEntities.OfType<PartMarker>().Select(m => m.calculatebound()).ToList();
                foreach (var location in part.GetAutoMarkLocations(mark.TextHeight / drawing.Scale))
                {
                    mark.LeaderPoint = location.PartPoint;
                    mark.LabelPosition = location.LabelPoint;
                    // Without arranging, the first location is used; with arranging, the first
                    // clear one is used, and when none is clear the mark keeps the last location
                    // tried.
                    if (!autoarrangemarks)
                        break;
                    var mb = mark.calculatebound();
                    if (!placed.Any(b => b.Intersect(mb)))
                        break;
                }
                if (isaddtographics)
                    drawing.AddCadEntities(mark);
            }
        }
    }
}

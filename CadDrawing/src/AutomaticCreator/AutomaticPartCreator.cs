/*
 * Draws one part on its own: the back and top views go onto a page at a scale that
 * AutomaticPageSizer fits, either on the given page or on a new part subpage added to it.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

using ZENTEZO.Structures.Namings;

using CadDrawing.DrawingPages;
using CadDrawing.DrawingParts;

namespace CadDrawing.AutomaticCreator
{
    public class AutomaticPartCreator
    {
        private IDrawingPart part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticPartCreator(IDrawingPart part) { this.part = part; }

        public IDrawingPart Part { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(DrawingPage page, bool isaddsubpage = false)
        {
            // The part alone, seen across its length and from above, at one scale that fits the page.
            var target = page;
            if (isaddsubpage)
            {
                // The subpage is made for the stored part and added to the page before the views
                // are fitted onto it.
                target = new DrawingPage(DrawingType.Part, part);
                page.AddSubPages(target);
            }
            AutomaticPageSizer.FitToPage(target, new PartDrawing(part, DrawViewType.Back), new PartDrawing(part, DrawViewType.Top));
        }
    }
}

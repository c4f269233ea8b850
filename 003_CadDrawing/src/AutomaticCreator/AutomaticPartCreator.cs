using System.Runtime;
using System.Runtime.CompilerServices;

using ZENTEZO.Structures.Namings;

using CadDrawing.DrawingPages;
using CadDrawing.DrawingParts;

namespace CadDrawing.AutomaticCreator
{
    /// <summary>
    /// Draws a single IDrawingPart onto a page.
    /// </summary>
    public class AutomaticPartCreator
    {
        private IDrawingPart part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticPartCreator(IDrawingPart part) { }

        public IDrawingPart Part { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// isaddsubpage is optional and false by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(DrawingPage page, bool isaddsubpage = false) { }
    }
}

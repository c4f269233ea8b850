using System.Runtime;
using System.Runtime.CompilerServices;

using ZENTEZO.Structures.Connections;

using CadDrawing.DrawingPages;

namespace CadDrawing.AutomaticCreator
{
    /// <summary>
    /// Draws one DetailBase onto a page; the constructor parameter is named assembly but takes a
    /// detail.
    /// </summary>
    public class AutomaticDetailDrawingCreator
    {
        private DetailBase detail;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticDetailDrawingCreator(DetailBase assembly) { }

        public DetailBase Detail { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// isaddsubpage defaults to false, the same as the other page creators.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(DrawingPage page, bool isaddsubpage = false) { }
    }
}

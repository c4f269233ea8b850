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
        public AutomaticDetailDrawingCreator(DetailBase assembly) { detail = assembly; }

        public DetailBase Detail { [MethodImpl(MethodImplOptions.NoInlining)] get => detail; [MethodImpl(MethodImplOptions.NoInlining)] set => detail = value; }
        /// <summary>
        /// isaddsubpage defaults to false, the same as the other page creators.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(DrawingPage page, bool isaddsubpage = false)
        {
            // The connection's parts seen along its first member's axes (front, top, side), at
            // one scale that fits the page, on the page or on a subpage of it.
            var target = page;
            if (isaddsubpage)
            {
                target = new DrawingPage(DrawingType.Connection, detail);
                page.AddSubPages(target);
            }
            var views = new[] { new ConnectionDrawing(detail, DrawViewType.Back), new ConnectionDrawing(detail, DrawViewType.Top), new ConnectionDrawing(detail, DrawViewType.Side) };
            AutomaticPageSizer.FitToPage(target, views);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using CadDrawing.DrawingPages;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Namings;

namespace CadDrawing
{
    /// <summary>
    /// The links between the model and its drawings: each drawn part keeps the pages it is drawn
    /// on (IDrawingPart.AttechedDrawingPages), so a change of the part reaches those pages.
    /// </summary>
    public static class Access_To_DesignSpace
    {
        /// <summary>
        /// Ties the drawing's page to the parts the drawing shows.
        /// </summary>
        public static void AddDrawingsEvent(DrawingBase drawing)
        {
            if (drawing.ParentPage != null)
                foreach (var part in drawing.GetDrawingPart() ?? new IDrawingPart[0])
                    part?.AttachDrawingPage(drawing.ParentPage);
        }

        /// <summary>
        /// Unties the drawing's page from the parts the drawing shows.
        /// </summary>
        public static void RemoveDrawingsEvent(DrawingBase drawing)
        {
            if (drawing.ParentPage != null)
                Detach(drawing.ParentPage, drawing.GetDrawingPart());
        }

        /// <summary>
        /// Unties the page from the object its dimensions were taken from: a drawing's parts, an
        /// assembly, a connection, or parts.
        /// </summary>
        public static void RemoveDimensionlistEvent(DrawingPage page, object source)
        {
            switch (source)
            {
                case DrawingBase drawing: Detach(page, drawing.GetDrawingPart()); break;
                case DrawingAssembly assembly: Detach(page, assembly.Parts); break;
                case DetailBase detail: Detach(page, detail.DrawingPart); break;
                case IEnumerable<IDrawingPart> parts: Detach(page, parts.ToArray()); break;
                case IDrawingPart part: Detach(page, part); break;
            }
        }

        static void Detach(DrawingPage page, params IDrawingPart[] parts)
        {
            foreach (var part in parts ?? new IDrawingPart[0])
                part?.ReAttachDrawingPage(part.AttechedDrawingPages.Where(p => p != page).ToArray());
        }
    }
}

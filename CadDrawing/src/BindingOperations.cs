using System.Collections.Generic;
using System.Linq;
using CadDrawing.DrawingConnectors;
using CadDrawing.DrawingPages;

namespace CadDrawing
{
    /// <summary>
    /// The bindings of a drawing to other drawings: the connectors to its sections and details,
    /// and its place among its main drawing's child pages.
    /// </summary>
    public static class BindingOperations
    {
        public static void DisconnectBindings(DrawingBase drawing)
        {
            foreach (var connector in drawing.Connectors)
            {
                connector.Delete();
                foreach (var end in new[] { connector.ParentDrawing, connector.TargetDrawing })
                    (end.tag as List<DrawingConnectorBase>)?.Remove(connector);
            }
            drawing.Parent?.ChildPages.Remove(drawing);
        }

        /// <summary>
        /// The bindings of every drawing on the page and on its subpages.
        /// </summary>
        public static void DisconnectBindings(DrawingPage page)
        {
            foreach (var drawing in page.Drawings.Concat(page.GetAllSubPageList().SelectMany(p => p.Drawings)))
                DisconnectBindings(drawing);
        }
    }
}

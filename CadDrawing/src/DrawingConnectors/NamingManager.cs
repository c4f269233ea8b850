using System.Linq;
using CadDrawing.DrawingPages;

namespace CadDrawing.DrawingConnectors
{
    public class NamingManager
    {
        /// <summary>
        /// A null element, or an element with no connectors, leaves all names unchanged; the names
        /// run over the views of the element's page, so no two views on it share one.
        /// </summary>
        public static void AutoSetNames(PageElement drawing)
        {
            if (drawing == null)
            {
                return;
            }
            var cons = (drawing.ParentPage?.PageElements ?? new[] { drawing }).SelectMany(GetConnectors).ToArray();
            if (cons != null)
            {

                AutoSetNames(cons);
            }
        }
        /// <summary>
        /// The connectors from the element to its section and detail views.
        /// </summary>
        private static DrawingConnectorBase[] GetConnectors(PageElement element) { return element.Connectors.Where(c => c.ParentDrawing == element).ToArray(); }
        /// <summary>
        /// Letters in order (A, B ... Z, then AA, AB ...), and each connector drawn again with its
        /// name.
        /// </summary>
        public static void AutoSetNames(DrawingConnectorBase[] connectors)
        {
            for (int i = 0; i < connectors.Length; i++)
            {
                connectors[i].Label = (i >= 26 ? ((char)('A' + i / 26 - 1)).ToString() : "") + (char)('A' + i % 26);
                connectors[i].CreateEntity();
            }
        }
    }
}

using CadDrawing.DrawingPages;

namespace CadDrawing.DrawingConnectors
{
    public class NamingManager
    {
        /// <summary>
        /// A null element, or an element with no connectors, leaves all names unchanged.
        /// </summary>
        public static void AutoSetNames(PageElement drawing)
        {
            if (drawing == null)
            {
                return;
            }
            var cons = GetConnectors(drawing);
            if (cons != null)
            {

                AutoSetNames(cons);
            }
        }
        private static DrawingConnectorBase[] GetConnectors(PageElement element) { return null; }
        public static void AutoSetNames(DrawingConnectorBase[] connectors)
        {

        }
    }
}

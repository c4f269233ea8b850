using System.Linq;
using Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections
{
    // Values the callers of DetailBase set and read under these names.
    public partial class DetailBase
    {
        public DetailBase[] Details { get; set; }

        public bool IsDependent { get; set; }

        public bool RequireUpdate { get; set; }

        /// <summary>
        /// All the connection's elements: its parts, cuts and connectors.
        /// </summary>
        public ConnectionElement[] ConnectionElements => GetAllElements();

        /// <summary>
        /// The connection's structure elements of the type.
        /// </summary>
        public T[] GetElements<T>() where T : StructureElement
        {
            return ConnectionStructureElements.OfType<T>().ToArray();
        }
    }

    public static class ConnectionDrawExtensions
    {
        /// <summary>
        /// Draws the connection elements, leaving the parts out unless addpart is set.
        /// </summary>
        public static void DrawElements(this WPFDraw dr, ConnectionElement[] elements, bool addpart)
        {
            dr.DrawElements(elements.OfType<IDrawableObject>().Where(x => addpart || !(x is Part)));
        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace nDrawing
{
    public partial class Layer
    {
        public int LayerColor => Color;
        public string LayerName => Name;
        public Linetype LineType => Linetype;

        /// <summary>
        /// The entities of the layer's drawing that lie on this layer.
        /// </summary>
        internal List<Entity> EntitiesOnLayer()
        {
            DrawingBase d = drawingFormat as DrawingBase;
            return d?.Entities == null ? new List<Entity>() : d.Entities.Where(e => e.Layer == this).ToList();
        }
        /// <summary>
        /// The lines of the layer's drawing that lie on this layer.
        /// </summary>
        internal List<Entity> Sline()
        {
            DrawingBase d = drawingFormat as DrawingBase;
            return d?.Lines == null ? new List<Entity>() : d.Lines.innerList.Where(e => e.Layer == this).ToList();
        }
    }
}

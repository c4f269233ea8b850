using System;
using System.ComponentModel.Design.Serialization;

namespace nDrawing {
    /// <summary>
    /// Varolan bütün katmanlar. <see cref="Layer.SkipType"/> is the whether print or not
    /// </summary>
    [Serializable]
    public partial class Layer {
        Layers MyLayBase;
        /// <summary>
        /// AutoCad handle
        /// </summary>
        public int Handle;
        int color;
        internal int linewidth;
        Linetype linetype;
        [NonSerialized]
        DrawingFormats drawingFormat;
        string name;
        /// <summary>
        /// G-Code için vardır.
        /// </summary>
        public bool DisablePlot;
        /// <summary>
        /// Dashed çizimlerarsı boşluk ayarlamak için..
        /// </summary>
        public float DefaultLineTypeScale;
        /// <summary>
        /// Values are ordered by how much they skip: 0 skips nothing, 1 skips saving only, 2 skips
        /// both saving and drawing.
        /// </summary>
        public enum SkipType { 
            /// <summary>
            /// None skips
            /// </summary>
            None = 0,
            /// <summary>
            /// Skip saving but graph
            /// </summary>
            SaveOnly = 1,
            /// <summary>
            /// Skip Save or Graph..
            /// </summary>
            SaveAndGraph = 2
        }
        public SkipType SkipLayer;
        internal DrawingFormats DrawingFormat { get { return drawingFormat; } }
        public Layer(Layers mybase) { MyLayBase = mybase; }
        /// <summary>
        /// Automatically updated the Layers list
        /// </summary>
        public Linetype Linetype { get { return linetype; } set { linetype = value; } }
        /// <summary>
        /// Color int
        /// </summary>
        public int Color { get { return color; } set { color = value; } }
        public int LineWidth { get { return linewidth; } set { linewidth = value; } }
        public string Name { get { return name; } set { name = value; } }
        public override string ToString() { return name; }
        internal void SetDrawingFormat(DrawingFormats drawingFormat) { this.drawingFormat = drawingFormat; }
        /// <summary>
        /// Copies this layer's settings into target.
        /// </summary>
        public void CarbonCopy(Layer target) { target.name = name; target.color = color; target.linewidth = linewidth; target.linetype = linetype; target.DisablePlot = DisablePlot; target.DefaultLineTypeScale = DefaultLineTypeScale; target.SkipLayer = SkipLayer; target.drawingFormat = drawingFormat; }

    }
}

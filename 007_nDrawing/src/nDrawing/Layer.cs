using System;
using System.ComponentModel.Design.Serialization;

namespace nDrawing {
    /// <summary>
    /// Varolan bütün katmanlar. <see cref="Layer.SkipType"/> is the whether print or not
    /// </summary>
    [Serializable]
    public class Layer {
        Layers MyLayBase;
        /// <summary>
        /// AutoCad handle
        /// </summary>
        public int Handle;
        int color;
        internal int linewidth;
        Linetype linetype;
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
        internal DrawingFormats DrawingFormat { get { return null; } }
        public Layer(Layers mybase) { MyLayBase = mybase; }
        /// <summary>
        /// Automatically updated the Layers list
        /// </summary>
        public Linetype Linetype { get { return null; } set { } }
        /// <summary>
        /// Color int
        /// </summary>
        public int Color { get { return 0; } set { } }
        public int LineWidth { get { return 0; } set { } }
        public string Name { get { return null; } set { } }
        public override string ToString() { return null; }
        internal void SetDrawingFormat(DrawingFormats drawingFormat) { }
        /// <summary>
        /// Copies this layer's settings into target.
        /// </summary>
        public void CarbonCopy(Layer target) { }

    }
}

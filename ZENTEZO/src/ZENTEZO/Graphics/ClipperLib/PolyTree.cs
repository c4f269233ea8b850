using System.Collections.Generic;

namespace ZENTEZO.Graphics.ClipperLib {
    /// <summary>Result of a clipping as a tree: each node an outline (or a hole in its parent) with the
    /// outlines nested in it.</summary>
    public class PolyTree {
        public List<IntPoint> Contour = new List<IntPoint>();
        public List<PolyTree> Childs = new List<PolyTree>();
        public bool IsHole;
    }
}

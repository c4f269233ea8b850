namespace ZENTEZO.Structures.Shapes
{
    // Values the callers of EdgeBase set and read under these names.
    public partial class EdgeBase
    {
        public bool IsReverse { get; set; }

        public bool nullentitycreated { get; set; }

        /// <summary>
        /// The edge as it is being edited.
        /// </summary>
        public EdgeEditingInfo Editinginfo => new EdgeEditingInfo(this);
    }

    public class EdgeEditingInfo
    {
        private readonly EdgeBase edge;

        public EdgeEditingInfo(EdgeBase edge) => this.edge = edge;

        /// <summary>
        /// The edge's curve where the edge now lies (its points are moved with it).
        /// </summary>
        public Graphics.Curves.Curve Transformededgecurve => edge.EdgeCurve;
    }
}

namespace ZENTEZO.Structures.Connections.Connectors
{
    // Values the callers of AnchorFoundBasePlateCircle set and read under these names.
    public partial class AnchorFoundBasePlateCircle
    {
        public float Margin { get; set; }

        public float MinMargin { get; set; }

        /// <summary>
        /// The anchors of the circle; setting it lays that many rays of one anchor each at R.
        /// </summary>
        public new int N { get => base.N; set => NRadial = new FrameArray.SplitInfo { RayCount = value, Values = new[] { 1 } }; }

        public int NConcrete { get; set; }

        public int Navigation { get; set; }

        public int NavigatonH { get; set; }

        public float Thickness { get; set; }

        public int n_AnchorRows { get; set; }
    }
}

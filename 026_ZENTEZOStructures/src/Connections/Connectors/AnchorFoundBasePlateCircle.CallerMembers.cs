namespace ZENTEZO.Structures.Connections.Connectors
{
    // Values the callers of AnchorFoundBasePlateCircle set and read under these names.
    public partial class AnchorFoundBasePlateCircle
    {
        public float Margin { get; set; }

        public float MinMargin { get; set; }

        public int N { get; set; }

        public int NConcrete { get; set; }

        public int Navigation { get; set; }

        public int NavigatonH { get; set; }

        public float Thickness { get; set; }

        public int n_AnchorRows { get; set; }
    }
}

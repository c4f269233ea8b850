using WW.Cad.Model;

namespace ZENTEZO.Structures.Connections.Brace
{
    // Values the callers of ConnectionBraceBase set and read under these names.
    public partial class ConnectionBraceBase
    {
        public bool CenterBoltEnabled { get; set; }

        public Color ColorRGB { get; set; }

        public int DistancetoEdgePlate { get; set; }

        public bool EdgeColumnConnectionBoltEnabled { get; set; }

        public float mbPosition { get; set; }

        public float sb1GussetThickness { get; set; }
    }
}

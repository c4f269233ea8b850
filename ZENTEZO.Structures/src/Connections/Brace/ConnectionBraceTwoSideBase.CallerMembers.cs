using WW.Cad.Model;

namespace ZENTEZO.Structures.Connections.Brace
{
    // Values the callers of ConnectionBraceTwoSideBase set and read under these names.
    public partial class ConnectionBraceTwoSideBase
    {
        public Color ColorRGB { get; set; }

        public bool IsEnable { get; set; }

        public float sb1GussetThickness { get; set; }
    }
}

using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections
{
    // Values the callers of Connection set and read under these names.
    public partial class Connection
    {
        public Frame Base { get; set; }

        public int ChamferLeft { get; set; }

        public int ChamferRight { get; set; }

        public Frame[] ConnectionFrame { get; set; }

        public int EndDifferance { get; set; }

        public int HorizentalBoltDistance { get; set; }

        public bool IsFullWeld { get; set; }

        public bool IsfullWeld { get; set; }

        public int Lenght { get; set; }

        public int Resistance { get; set; }

        public int TopDifference { get; set; }
    }
}

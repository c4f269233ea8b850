/*
 * Plain auto-properties that callers of ConnectionColumnToBeamMidDouble set and read; none runs
 * any logic, so each value is just the last one assigned.
 */
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeamMidDouble set and read under these names.
    public partial class ConnectionColumnToBeamMidDouble
    {
        public SteelBeam Base { get; set; }

        public int BottomDifference { get; set; }

        public int ChamferLeft { get; set; }

        public int ChamferRight { get; set; }

        public int EndDifferance { get; set; }

        public int HorizentalBoltDistance { get; set; }

        /// <summary>
        /// IsFullWeld and IsfullWeld are two separate properties that differ only by case, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public bool IsFullWeld { get; set; }

        public bool IsfullWeld { get; set; }

        public int Lenght { get; set; }

        public int Resistance { get; set; }

        public int TopDifference { get; set; }

        public int Width { get; set; }
    }
}

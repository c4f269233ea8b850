using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections
{
    // Values the callers of Connection set and read under these names.
    public partial class Connection
    {
        public Frame Base { get; set; }

        public bool CenterBoltEnabled { get; set; }

        public int ChamferLeft { get; set; }

        public int ChamferRight { get; set; }

        public Frame[] ConnectionFrame { get; set; }

        public string ConnectionSerializerType { get; set; }

        public int CoverOffset { get; set; }

        public string DefaultValue { get; set; }

        public bool EdgeColumnConnectionBoltEnabled { get; set; }

        public int EndDifferance { get; set; }

        public bool EndPlateCreate { get; set; }

        public double FlangeGap { get; set; }

        public int GussetSplay { get; set; }

        public int HActualCorner_BeamColumn_Haunch { get; set; }

        public string Header { get; set; }

        public string HeaderInfo { get; set; }

        public string HeaderText { get; set; }

        public int Height { get; set; }

        public int HeightOfTopPlate { get; set; }

        public int HorizentalBoltDistance { get; set; }

        public int IActualCorner_BeamColumn_Haunch { get; set; }

        public bool IncludeAnchorable { get; set; }

        public bool IsFullWeld { get; set; }

        public bool IsLeft { get; set; }

        public bool IsbeamTop { get; set; }

        public bool IsfullWeld { get; set; }

        public string Label { get; set; }

        public int Lenght { get; set; }

        public string Name { get; set; }

        public bool PartSelAll { get; set; }

        public int Resistance { get; set; }

        public float RotationAngle { get; set; }

        public SplitInfo SpliceSplit { get; set; }

        public string TagValue { get; set; }

        public int Thickness { get; set; }

        public int TopDifference { get; set; }

        public bool UnSymetric { get; set; }

        public int Value { get; set; }

        public int VerticalGage { get; set; }

        public int Width { get; set; }
    }
}

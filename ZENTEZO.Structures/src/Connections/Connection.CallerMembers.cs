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

        public bool IsTopVisible { get; set; } = true;

        /// <summary>
        /// False where the connection is made only to be tried, not added to the structure.
        /// </summary>
        public bool IsCreateable { get; set; } = true;

        public bool IsTryConnection { get; private set; }

        /// <summary>
        /// Whether the last Create made any part.
        /// </summary>
        public bool IsCreateSucceed { get; private set; }

        /// <summary>
        /// Marks the connection as a trial: what it makes is taken away again by
        /// Remove_LastCreated_StructureGropContains.
        /// </summary>
        public void ConvertToTryConnection()
        {
            IsTryConnection = true;
        }

        /// <summary>
        /// Makes the connection's parts (in the given view's camera) and notes whether any was made.
        /// </summary>
        public void Create(object camera)
        {
            SetParts();
            IsCreateSucceed = GetAllElements().Length > 0;
            if (IsCreateable && !IsTryConnection)
                Structure?.AddDetails(new DetailBase[] { this });
        }

        /// <summary>
        /// Takes what the last Create made (the connection and its parts) out of the structure.
        /// </summary>
        public void Remove_LastCreated_StructureGropContains()
        {
            Structure?.RemoveDetails(this);
            IsCreateSucceed = false;
        }

        /// <summary>
        /// Makes the connection with its default parts.
        /// </summary>
        public void BuiltDefaultConnections(bool updategraph)
        {
            SetDefaults();
            ReloadConnection(updategraph);
        }
    }
}

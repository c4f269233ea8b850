namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltFrameEndPlate set and read under these names.
    public partial class BoltFrameEndPlate
    {
        public int ColumnVerticalPlacement { get; set; }

        public int Id { get; set; }

        public bool IsfullLenght { get; set; }

        public float VerticalColumnGage { get; set; }

        public int VerticalGage { get; set; }

        public int VerticalPlacement { get; set; }

        /// <summary>
        /// The member and the end plates the bolts join: a member is the Frame, a plate Plate1,
        /// then Plate2.
        /// </summary>
        public JoinedParts IntersectionParts => new JoinedParts(() => { Frame = null; Plate1 = Plate2 = null; }, x =>
        {
            if (x is StructureElements.Frames.Frame frame)
                Frame = frame;
            else if (Plate1 == null)
                Plate1 = (ConnectionParts.EndPlate.PartPlateFrameEndRectangle)x;
            else
                Plate2 = (ConnectionParts.EndPlate.PartPlateFrameEndRectangle)x;
        });
    }
}

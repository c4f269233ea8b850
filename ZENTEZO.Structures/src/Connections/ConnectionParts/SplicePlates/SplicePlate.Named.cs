using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using static ZENTEZO.Structures.Connections.Utility;

namespace ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates
{
    // Named splice plates of the beam-to-beam connections, joining two plates.
    public partial class SplicePlate
    {
        /// <summary>
        /// A splice plate made under the name on a face of the member, over the two plates.
        /// </summary>
        public SplicePlate(string name, Frame frame, ReferanceSide side, PartPlate plate1, PartPlate plate2) : this()
        {
            SetNamed(name, frame, side);
            frame1 = frame;
            Plate1 = plate1;
            Plate2 = plate2;
        }

        public PartPlate Plate1 { get; set; }

        public PartPlate Plate2 { get; set; }

        /// <summary>
        /// Width of the plate across the member, its height along it (from LengthOfsetLeft in
        /// from the member's end), and how far it is set in from the member's axis on its left
        /// and right.
        /// </summary>
        public double Width { get; set; }

        public double Height { get; set; }

        public double HorizentalOfsetLeft { get; set; }

        public double HorizentalOfsetRight { get; set; }

        protected override void CreateInner()
        {
            if (PartName != null)
                LayOnMemberFace(Height, Width, LengthOfsetLeft, (HorizentalOfsetLeft - HorizentalOfsetRight) / 2);
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }
    }
}

using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    // Named stiffeners of the column-beam connections.
    public partial class PartStiffenerFrameFrame
    {
        /// <summary>
        /// A stiffener made under the name on the member, on the given side, of the given length
        /// and height.
        /// </summary>
        public PartStiffenerFrameFrame(string name, Frame frame, StiffenerPosition position, int length, int height) : this()
        {
            PartName = name;
            ReferenceFrame = frame;
            StiffenerSide = position;
            Lenght = length;
            PlateHeight = height;
        }

        public StiffenerPosition StiffenerSide { get; set; }

        /// <summary>
        /// The stiffener's top and bottom plates.
        /// </summary>
        public StiffenerEndPlate TopPlate { get; } = new StiffenerEndPlate();

        public StiffenerEndPlate BottomPlate { get; } = new StiffenerEndPlate();
    }

    /// <summary>
    /// A plate at an end of a stiffener.
    /// </summary>
    public class StiffenerEndPlate
    {
        public double Lenght { get; set; }
    }
}

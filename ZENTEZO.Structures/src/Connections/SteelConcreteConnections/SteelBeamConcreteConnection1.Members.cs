using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    public partial class SteelBeamConcreteConnection1
    {
        /// <summary>
        /// The report lines of the part, one a line.
        /// </summary>
        public string SetReportParagraphPartsTest(PartPlate part)
        {
            return part == null ? string.Empty : string.Join(System.Environment.NewLine, part.ReportParagraphs);
        }

        /// <summary>
        /// The joint's base plate group: the beam's end plate, the plate on the concrete and the
        /// anchors through them.
        /// </summary>
        public ConnectionParts.BasePlates.BeamBasePlate[] BeamBasePlate => new[] { new ConnectionParts.BasePlates.BeamBasePlate { Plate1 = EndPlate, Plate2 = EndPlateConcrete, Anchor = Anchor } };
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.BasePlates
{
    /// <summary>
    /// A steel beam's base plate group on concrete: the beam's end plate (Plate1), the plate on
    /// the concrete (Plate2) and the anchors holding them.
    /// </summary>
    public class BeamBasePlate
    {
        public EndPlate.PartPlateFrameEndRectangle Plate1 { get; set; }
        public EndPlate.PartPlateFrameEndRectangle Plate2 { get; set; }
        public Connectors.AnchorFoundBasePlate Anchor { get; set; }
    }
}

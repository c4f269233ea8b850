using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.StructureElements.Frames;
using static ZENTEZO.Structures.Connections.Utility;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // Named gussets of the column-beam connections.
    public partial class PartFoundationStiffnerUzun
    {
        /// <summary>
        /// A gusset made under the name on the member, turned by the angle, referenced to a
        /// height side and a width side of the member's section.
        /// </summary>
        public PartFoundationStiffnerUzun(string name, Frame frame, RotateDgree rotation, ReferanceSide heightside, ReferanceSide widthside) : this()
        {
            SetNamed(name, frame, heightside);
            RotateDegree = rotation;
            WidthReferenceSide = widthside;
        }

        public RotateDgree RotateDegree { get; set; }

        public ReferanceSide WidthReferenceSide { get; set; }

        /// <summary>
        /// Chamfers at the gusset's left and right corners.
        /// </summary>
        public float ChamferLeft { get; set; }

        public float ChamferRight { get; set; }
    }
}

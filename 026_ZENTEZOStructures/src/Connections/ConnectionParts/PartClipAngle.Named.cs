using ZENTEZO.Structures.StructureElements.Frames;
using static ZENTEZO.Structures.Connections.Utility;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    // Named clip angles of the beam-to-beam connections.
    public partial class PartClipAngle
    {
        /// <summary>
        /// A clip angle made under the name on the member, referenced to the side of its section:
        /// its offsets from the top and bottom of the member, its length, its end offset, its gap
        /// to the other member, the edge distances of its bolts on each leg and its turn.
        /// </summary>
        public PartClipAngle(string name, Frame frame, ReferanceSide side, bool invert, float topofset, float bottomofset, float length, float endofset, float gap, float edge1, float edge2, float rotation) : this()
        {
            SetNamed(name, frame, side);
            ParentFrame = frame;
            InvertPosition = invert;
            TopOfset = topofset;
            BottomOfset = bottomofset;
            L = length;
            EndOfset = endofset;
            Gap = gap;
            EdgeDistance1 = edge1;
            EdgeDistance2 = edge2;
            Rotation = rotation;
        }

        /// <summary>
        /// A clip angle on the side of the beam's web (95 leg, 20 off each flange's root, bolts
        /// 30 in from its edges), as high as the web between its flanges less 10 at each root.
        /// </summary>
        public static PartClipAngle OnWeb(string name, Frame beam, ReferanceSide side)
        {
            var profile = new FrameProfileDetails(beam.Section);
            var angle = new PartClipAngle(name, beam, side, false, 20, 20, 95, 0, 10, 30, 30, 0) { Height = profile.Height - 2 * (profile.Depth + 10) };
            angle.NewPlane = beam.GetPlaneFromSide(side);
            angle.Angle.Horizentals = 2;
            return angle;
        }

        public float Gap { get; set; }

        public float EdgeDistance1 { get; set; }

        public float EdgeDistance2 { get; set; }

        public float Rotation { get; set; }

        /// <summary>
        /// Height of the angle along the member's web.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Bolt rows of the angle: along its height (Verticals) and across it (Horizentals).
        /// </summary>
        public ClipAngleBoltRows Angle { get; } = new ClipAngleBoltRows();
    }

    public class ClipAngleBoltRows
    {
        public int Verticals { get; set; }

        public int Horizentals { get; set; }
    }
}

using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Namings;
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
            // The catalogue's thinnest equal angle whose legs hold the leg.
            Section = SectionDataBase.GetSectionGroup("Angle").Sections.Cast<ArcelorSection>().First(r => r.Shape is AnglesSection a && a.b >= L).CreateShapeCopy();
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

        /// <summary>
        /// The member the angle's beam ends on (the column, or the main beam).
        /// </summary>
        internal Frame Support => (ParentConnection as DoubleBeamColumn.ConnectionDoubleBeamColumnBase)?.Column ?? (ParentConnection as BeamColumnMids.ConnectionBeamToColumnMidBase)?.FlangeColumnRight ?? (ParentConnection as BeamBeam.BeamBeamConnection)?.MainBeam ?? (ParentConnection as BeamBeam.BeamBeamDoubleConnection)?.MainBeam;

        /// <summary>
        /// The beam's end on its support (the end nearer the support's axis) taken along the beam
        /// to the support's face (Frame.FaceDistance), the direction into the beam from it and
        /// the web's normal on the angle's side.
        /// </summary>
        internal void AtBeamEnd(out Vector3d end, out Vector3d along, out Vector3d side)
        {
            var main = Support;
            bool atstart = main == null || main.LengthTo(ParentFrame.DrawStart).Length <= main.LengthTo(ParentFrame.DrawEnd).Length;
            end = atstart ? ParentFrame.DrawStart : ParentFrame.DrawEnd;
            along = atstart ? ParentFrame.DirectionX : -ParentFrame.DirectionX;
            if (main != null) // out (or back) to the support's face along the beam, where the end plates stand
            {
                var n = (along - main.DirectionX * along.Dot(main.DirectionX)).Normalize();
                end += along * ((main.FaceDistance(n) - (end - main.DrawStart).Dot(n)) / along.Dot(n));
            }
            side = ParentFrame.GetPlaneFromSide(ReferenceSide).Normal; // the web face of its side (web1, web2)
        }

        /// <summary>
        /// The angle's L outline (its section's legs and thickness), its heel on the web's face at
        /// the beam's end: one leg along the web, the other on the support's face, Height high
        /// about the beam's axis.
        /// </summary>
        protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
        {
            assingautoparentobject = true;
            if (!(Section is AnglesSection a) || ParentFrame == null || Height <= 0)
                return null;
            AtBeamEnd(out Vector3d end, out Vector3d along, out Vector3d side);
            var heel = end + side * ParentFrame.GetWebHalfThickness() - ParentFrame.DirectionZ * (Height / 2);
            var outline = new[] { (0, 0), (a.b, 0), (a.b, a.t), (a.t, a.t), (a.t, a.h), (0, a.h) }.Select(p => heel + along * p.Item1 + side * p.Item2).ToArray();
            return new[] { Solid.CreateExtrudeSolid(outline, ParentFrame.DirectionZ, Height) };
        }

        /// <summary>
        /// The angle's weight in kilograms: its section's area times its height (connection parts
        /// are in mm, 1e-9 m³ a mm³) times the structure's steel density.
        /// </summary>
        public override double GetWeight() => (Section?.Area ?? 0) * Height * 1e-9 * ((Structure ?? ParentConnection?.Structure)?.Density ?? ZENTEZO.Structures.Structure.SteelDensity);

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

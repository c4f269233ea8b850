using System.Linq;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    // Members the purlin connections use on their angles.
    public partial class PartAngleAsık
    {
        /// <summary>
        /// An angle of the given connection, on its main frame and its purlins.
        /// </summary>
        public PartAngleAsık(DetailBase connection) : this()
        {
            ParentConnection = connection;
            if (connection is PurlinConnectionBase single)
                (MainPart, subframe1) = (single.MainFrame, single.SubFrame);
            else if (connection is PurlinDoubleConnectionBase two)
                (MainPart, subframe1, subframe2) = (two.MainFrame, two.SubFrame1, two.SubFrame2);
        }

        /// <summary>
        /// The angle's L outline (long leg Z up the purlin's web face from the purlin's top, short
        /// leg Y out from the web at its foot, thickness T), on the web's side of the purlin's Y
        /// axis (the other side for the second angle of a bolt group), L long into the purlin from
        /// its end on the main frame (half of it into the second purlin where two meet), its start
        /// StartOfset back from that end towards the main frame.
        /// </summary>
        protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
        {
            assingautoparentobject = true;
            var purlin = subframe1;
            if (Section == null || purlin == null || MainPart == null || L <= 0)
                return null;
            bool atstart = MainPart.LengthTo(purlin.DrawStart).Length <= MainPart.LengthTo(purlin.DrawEnd).Length;
            var along = atstart ? purlin.DirectionX : -purlin.DirectionX;
            var side = purlin.DirectionY * (ParentConnection?.Bolts.OfType<Connectors.BoltConnectors.BoltFrameAngel>().Any(b => b.Angel2 == this) == true ? -1 : 1);
            var up = purlin.DirectionZ;
            var heel = (atstart ? purlin.DrawStart : purlin.DrawEnd) + side * purlin.GetWebHalfThickness() + up * (purlin.Height / 2 - Section.Z) - along * (subframe2 != null ? L / 2 : StartOfset);
            var outline = new[] { (0, 0), (Section.Y, 0), (Section.Y, Section.T), (Section.T, Section.T), (Section.T, Section.Z), (0, Section.Z) }.Select(p => heel + side * p.Item1 + up * p.Item2).ToArray();
            return new[] { Solid.CreateExtrudeSolid(outline, along, L) };
        }

        /// <summary>
        /// The angle's weight in kilograms: its section's area (T (Z + Y - T)) times its length
        /// (in mm, 1e-9 m³ a mm³) times the structure's steel density.
        /// </summary>
        public override double GetWeight() => Section == null ? 0 : Section.T * (Section.Z + Section.Y - Section.T) * L * 1e-9 * ((Structure ?? ParentConnection?.Structure)?.Density ?? ZENTEZO.Structures.Structure.SteelDensity);

        /// <summary>
        /// The angle profile.
        /// </summary>
        public AngleProfile Section { get; set; }

        /// <summary>
        /// Where the angle lies: its leg length, its offset across the frame, and its depth.
        /// </summary>
        public double LineLength { get; private set; }
        public double LineOffset { get; private set; }
        public double LineDepth { get; private set; }

        public void SetLineType(double length, double offset, double depth)
        {
            LineLength = length;
            LineOffset = offset;
            LineDepth = depth;
        }
    }
}

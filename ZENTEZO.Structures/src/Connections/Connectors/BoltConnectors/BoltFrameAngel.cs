using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public partial class BoltFrameAngel : BoltLinear
    {
        public BoltFrameAngel()
        {

        }
        /// <summary>
        /// angle2 is optional. ispurlinconnection is passed through to create along with the
        /// angles.
        /// </summary>
        public BoltFrameAngel(Frame frame, PartAngle angle1, PartAngle angle2 = null, bool ispurlinconnection = false)
        {
            create(frame, angle1,angle2, ispurlinconnection);
        }
        #region Properies
        /// <summary>
        /// Always two entries, Angel1 then Angel2. The second entry is null when Angel2 is null, so
        /// callers must check it.
        /// </summary>
        public override ConnectionParts.Part[] ConnectedPart => new ConnectionParts.Part[] { Angel1, Angel2 };
        public override StructureElements.StructureElement[] ConnectedStructureElement => new StructureElements.StructureElement[] { };
        public Frame Frame { get; set; }
        public PartAngle Angel1 { get; set; }
        public PartAngle Angel2 { get; set; }
        #endregion
        #region Methods
        /// <summary>
        /// Lays the group's N1 x N2 bolts on the first angle, N1 over its height and N2 across its
        /// leg (L), each spread between the angle's edge distances as the plates' bolts are
        /// (LayBoltsOnPlate, as many as stand 2.4 d0 apart): through the beam's web leg (and the web) when the group's frame is
        /// the angle's beam, else through the leg on the main member at the beam's end; the
        /// shortest standard bolt of the grip + 25.
        /// </summary>
        protected override void createwbolts()
        {
            AllBolts = new System.Collections.Generic.List<BoltLinear>();
            if (BoltName != null && Frame != null)
            {
                // The named bolt ("ıso-m22*50-k": M22, 50 long) at its point, across the frame's web.
                var name = System.Text.RegularExpressions.Regex.Match(BoltName, @"m(\d+)\*(\d+)");
                SetDimension(float.Parse(name.Groups[2].Value), float.Parse(name.Groups[1].Value));
                var named = (BoltFrameAngel)CreateCopy();
                named.Point = BoltPoint;
                named.Direction1 = new xbim.Geometry.Abstractions.IfcDirection(Frame.DirectionY.X, Frame.DirectionY.Y, Frame.DirectionY.Z);
                named.ConnectionBoltParr = this;
                AllBolts.Add(named);
                return;
            }
            if (IsPurlinConnection && Frame != null && FirstModelFrames != null)
            {
                // Countrow1 rows through the purlin's web and its angles' legs, Lmin in from its
                // end on the main frame, the first VerticalTopDistance1 under its top, the next
                // VerticalTopDistance2 lower; the shortest standard bolt of the grip + 25.
                bool atstart = FirstModelFrames.DistanceToAxis(Frame.I.Point) <= FirstModelFrames.DistanceToAxis(Frame.J.Point);
                var purlinend = atstart ? Frame.DrawStart : Frame.DrawEnd;
                var into = atstart ? Frame.DirectionX : -Frame.DirectionX;
                var legs = System.Linq.Enumerable.Sum(System.Linq.Enumerable.OfType<PartAngleAsık>(new[] { Angel1, Angel2 }), a => a.Section?.T ?? 0);
                var grip = BoltLibrary.GetBoltMin((float)(2 * Frame.GetWebHalfThickness() + legs) + 25, BoltLibrary.StandartBoltLenghtList);
                SetDimension(grip.BoltLength, grip.BoltDiameter);
                for (int i = 0; i < Countrow1; i++)
                {
                    var row = (BoltFrameAngel)CreateCopy();
                    row.Point = purlinend + into * Lmin + Frame.DirectionZ * (Frame.Height / 2 - VerticalTopDistance1 - i * VerticalTopDistance2);
                    row.Direction1 = new xbim.Geometry.Abstractions.IfcDirection(Frame.DirectionY.X, Frame.DirectionY.Y, Frame.DirectionY.Z);
                    row.ConnectionBoltParr = this;
                    AllBolts.Add(row);
                }
                return;
            }
            var angle = (Angel1 ?? Angel2) as PartClipAngle;
            var beam = angle?.ParentFrame;
            if (beam == null || Frame == null || angle.Height <= 0 || N1 < 1 || N2 < 1)
                return;
            bool onweb = Frame == beam;
            angle.AtBeamEnd(out ZENTEZO.Graphics.Vector3d end, out ZENTEZO.Graphics.Vector3d along, out ZENTEZO.Graphics.Vector3d side);
            double tw = 2 * beam.GetWebHalfThickness(), ta = angle.PartFrame?.Section?.tw ?? 0;
            // On the main member: its web where the beam meets it across its web (a main beam's),
            // else its flange; and the other beam's angle behind it (the two-sided joints).
            var main = System.Math.Abs(along.Dot(Frame.DirectionY)) > 0.5 ? Frame.Section?.tw ?? 0 : Frame.Section?.tfs ?? 0;
            var size = BoltLibrary.GetBoltMin((float)(onweb ? tw + 2 * ta : ta + main + (Angel2 is PartClipAngle other && other.ParentFrame != beam ? ta : 0)) + 25, BoltLibrary.StandartBoltLenghtList);
            SetDimension(size.BoltLength, size.BoltDiameter);
            N1 = Fitting(N1, angle.Height, angle.EdgeDistance1);
            N2 = Fitting(N2, angle.L, angle.EdgeDistance2);
            double at(int i, int n, double max, double e) => n == 1 ? max / 2 : e + i * (max - 2 * e) / (n - 1);
            for (int i = 0; i < N1; i++)
                for (int j = 0; j < N2; j++)
                {
                    var bolt = (BoltFrameAngel)CreateCopy();
                    var v = beam.DirectionZ * (at(i, N1, angle.Height, angle.EdgeDistance1) - angle.Height / 2);
                    double u = at(j, N2, angle.L, angle.EdgeDistance2);
                    bolt.Point = onweb ? end + along * u + v : end + side * (tw / 2 + u) + v;
                    var axis = onweb ? side : -along;
                    bolt.Direction1 = new xbim.Geometry.Abstractions.IfcDirection(axis.X, axis.Y, axis.Z);
                    bolt.ConnectionBoltParr = this;
                    AllBolts.Add(bolt);
                }
        }
        #endregion
        public override Connections.ConnectionElement CreateCopy()
        {
            var copy = new BoltFrameAngel(Frame, Angel1, Angel2, IsPurlinConnection) { Matrix = Matrix, Point = Point, Direction1 = Direction1, Direction2 = Direction2 };
            copy.SetDimension(Length, BoltDiameter);
            return copy;
        }
    }
}

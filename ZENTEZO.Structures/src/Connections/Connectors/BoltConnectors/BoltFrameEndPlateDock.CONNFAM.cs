using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // The haunched end plate's bolts docked at its member's top flange.
    public partial class BoltFrameEndPlateDock
    {
        /// <summary>
        /// Where the plate holds no bolts to copy (createwbolts), the pair docked at the member's
        /// top (or AtBottomFlange its bottom) flange through the plate: a quarter of the flange width either side of the web,
        /// over the flange (Upper) or under it (Under), the edge distance 1.5 x the hole (d + 2)
        /// off its face, taken along the member to the plate's mid plane; the shortest standard
        /// bolt of the grip (the plate and the flange) + 25.
        /// </summary>
        protected override void CreateInner()
        {
            base.CreateInner();
            var plate = (PartPlate)Plate1 ?? Plate2;
            if (AllBolts.Count > 0 || Frame == null || plate == null)
                return;
            var tf = Frame.Section.tf;
            var size = BoltLibrary.GetBoltMin(plate.Thickness + (float)tf + 25, BoltLibrary.StandartBoltLenghtList);
            var e = 1.5 * (size.BoltDiameter + 2);
            var z = (Dock == DockMode.Upper ? Frame.Height / 2 + e : Frame.Height / 2 - tf - e) * (AtBottomFlange ? -1 : 1);
            var along = Frame.DirectionX * Frame.DirectionX.Dot(plate.Position - Frame.DrawEnd);
            var axis = Frame.AxisDirection;
            AllBolts = new[] { -1, 1 }.Select(side =>
            {
                var bolt = new BoltFrameEndPlateDock { Matrix = plate.Matrix, Frame = Frame, Plate1 = Plate1, Plate2 = Plate2, Dock = Dock, Direction1 = axis, Direction2 = new xbim.Geometry.Abstractions.IfcDirection(-axis.Y, axis.X, 0) };
                bolt.SetDimension(size.BoltLength, size.BoltDiameter);
                var point = Frame.DrawEnd + along + Frame.DirectionY * (side * Frame.Width / 4) + Frame.DirectionZ * z;
                bolt.Point = point + Frame.DirectionX * ((plate.Position - point).Dot(plate.Normal) / Frame.DirectionX.Dot(plate.Normal));
                return (BoltLinear)bolt;
            }).ToList();
        }

        /// <summary>
        /// The pair docks at the member's bottom flange: over it (Upper) is then outside it.
        /// </summary>
        public bool AtBottomFlange { get; set; }
    }
}

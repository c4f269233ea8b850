namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    using System.Collections.Generic;
    using ZENTEZO.Structures.Connections.ConnectionParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
    using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

    public partial class BoltPlatePlate : BoltLinear
    {
        public BoltPlatePlate()
        {
        }

        public BoltPlatePlate(params PartPlate[] plates)
        {
            Plates = plates;
        }

        /// <summary>
        /// Only the first two plates are reported, however many were passed.
        /// </summary>
        public override Part[] ConnectedPart =>
            new Part[2]
            {
                Plates.itemexist(0) ? Plates[0] : null,
                Plates.itemexist(1) ? Plates[1] : null
            };

        /// <summary>
        /// No frames take part, so this is null rather than an empty array.
        /// </summary>
        public override StructureElements.StructureElement[] ConnectedStructureElement => null;

        public PartPlate[] Plates { get; set; } = new PartPlate[2];

        protected override void createwbolts()
        {
            var lst = new List<BoltLinear>();
            var first = System.Linq.Enumerable.FirstOrDefault(Plates, x => x != null);
            if (first != null && first.AttachedBolts.Count == 0)
                laybolts(first);

            for (var i = 0; i < Plates.Length; i++)
            {
                if (Plates[i] != null)
                {
                    Plates[i].SetBasePoint();
                    lst.AddRange(Plates[i].AttachedBolts);
                    // Each plate's list is emptied after its bolts are taken, so a later run finds
                    // none there.
                    Plates[i].AttachedBolts.Clear();
                }
            }

            AllBolts = lst;
        }

        /// <summary>
        /// Lays the bolts through all the plates on the first one: N1 along its main direction by
        /// N2 along its top direction, the edge distance (1.5 x the hole, d + 2, when none is
        /// given) in from its edges; the shortest standard bolt of the plates' grip + 25.
        /// </summary>
        void laybolts(PartPlate plate)
        {
            var points = plate.GetNotChamferedPoints();
            if (points == null || points.Length == 0)
                return;
            var size = BoltLibrary.GetBoltMin(System.Linq.Enumerable.Sum(Plates, x => x?.Thickness ?? 0) + 25, BoltLibrary.StandartBoltLenghtList);
            SetDimension(size.BoltLength, size.BoltDiameter);
            double e = EdgeDistance > 0 ? EdgeDistance : 1.5 * (BoltDiameter + 2);
            double at(int i, int n, double min, double max) => n == 1 ? (min + max) / 2 : min + e + i * (max - min - 2 * e) / (n - 1);
            double minx = System.Linq.Enumerable.Min(points, p => p.X), maxx = System.Linq.Enumerable.Max(points, p => p.X);
            double miny = System.Linq.Enumerable.Min(points, p => p.Y), maxy = System.Linq.Enumerable.Max(points, p => p.Y);
            Direction1 = new xbim.Geometry.Abstractions.IfcDirection(plate.Normal.X, plate.Normal.Y, plate.Normal.Z);
            Direction2 = new xbim.Geometry.Abstractions.IfcDirection(plate.MainDirection.X, plate.MainDirection.Y, plate.MainDirection.Z);
            for (int i = 0; i < N1; i++)
                for (int j = 0; j < N2; j++)
                    CreateBolts(plate.Position + plate.ConvertPoint_2d_to_3d(new ZENTEZO.Graphics.Vector2d(at(i, N1, minx, maxx), at(j, N2, miny, maxy))), plate, plate);
        }

        public override ConnectionElement CreateCopy()
        {
            // The copy shares the Plates array with this instance, and takes its place and size.
            var copy = new BoltPlatePlate(Plates) { Matrix = Matrix, Point = Point, Direction1 = Direction1, Direction2 = Direction2 };
            copy.SetDimension(Length, BoltDiameter);
            return copy;
        }
    }
}

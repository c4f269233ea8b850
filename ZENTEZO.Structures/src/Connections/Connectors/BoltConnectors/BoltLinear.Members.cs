using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public abstract partial class BoltConnector
    {
        /// <summary>
        /// The bolt data the connector's properties read and write.
        /// </summary>
        internal BoltBoundData boltBoundData = new BoltBoundData();

        /// <summary>
        /// The two elements the bolts join (their thicknesses make the grip).
        /// </summary>
        public BoltConnectedItem Connecteditem1 { get; set; } = new BoltConnectedItem();

        public BoltConnectedItem Connecteditem2 { get; set; } = new BoltConnectedItem();

        /// <summary>
        /// Set while the connector is read from a file (no change notifications then).
        /// </summary>
        public bool IsLoading { get; set; }

        /// <summary>
        /// Placement of the bolt: the axes it is laid out in, its point, its axis direction and
        /// its second direction.
        /// </summary>
        public MatrixDG Matrix { get; set; }

        public Vector3d Point { get; set; }

        public xbim.Geometry.Abstractions.IfcDirection Direction1 { get; set; }

        public xbim.Geometry.Abstractions.IfcDirection Direction2 { get; set; }

        public float BoltLength => Length;

        /// <summary>
        /// The bolts' diameter, that of their size (M20: 20); setting it sets the size.
        /// </summary>
        public float BoltDiameter { get => float.TryParse(BoltSize?.TrimStart('M'), out var d) ? d : 0; set => BoltSize = "M" + value; }

        /// <summary>
        /// Sets the bolt's length and diameter.
        /// </summary>
        public void SetDimension(float length, float diameter)
        {
            Length = length;
            BoltDiameter = diameter;
        }
    }

    /// <summary>
    /// Bolt data of a connector: type, size, length, slot and grid.
    /// </summary>
    public class BoltBoundData
    {
        public BoltType BoltType;
        public string Size;
        public float Length;
        public BoltSlot BoltSlot = new BoltSlot();
        public StaggeredType StaggeredType;
        public float[] Distances1 = new float[0];
        public float[] Distances2 = new float[0];
        public int N1;
        public int N2;
        public LinearPatternAlingment Dir1_Alingment;
        public LinearPatternAlingment Dir2_Alingment;
    }

    /// <summary>
    /// An element the bolts pass through: its thickness at the bolts.
    /// </summary>
    public class BoltConnectedItem
    {
        public float ConnectionTotalThickness { get; set; }
    }

    public abstract partial class BoltLinear
    {
        /// <summary>
        /// Bolt positions of the grid (before deleted positions are dropped).
        /// </summary>
        Vector2f[] _bolts_positions = new Vector2f[0];

        /// <summary>
        /// Grip: the thickness of both joined elements.
        /// </summary>
        public float Thickness => Connecteditem1.ConnectionTotalThickness + Connecteditem2.ConnectionTotalThickness;

        /// <summary>
        /// The bolt group a laid-out bolt was made by.
        /// </summary>
        public BoltLinear ConnectionBoltParr { get; protected set; }

        /// <summary>
        /// The bolts' points where the group has laid them out (its pattern through the parts),
        /// else the pattern's places about its position.
        /// </summary>
        public override Vector3d[] Calculate3dBoltPositions() => AllBolts?.Count > 0 ? AllBolts.Select(b => b.Point).ToArray() : base.Calculate3dBoltPositions();

        void removeallbolts()
        {
            AllBolts?.Clear();
        }

        void update()
        {
            CalculateMorilPositons();
        }

        /// <summary>
        /// Grid positions: N1 along direction 1 at the Distances1 spacings, N2 along direction 2
        /// at the Distances2 spacings (a missing spacing repeats the last one).
        /// </summary>
        void CalculateMorilPositons()
        {
            float[] coords(int n, float[] d)
            {
                var c = new float[Math.Max(n, 0)];
                for (int i = 1; i < c.Length; i++)
                    c[i] = c[i - 1] + (d == null || d.Length == 0 ? 0 : d[Math.Min(i - 1, d.Length - 1)]);
                return c;
            }
            var x = coords(N1, Distances1);
            var y = coords(N2, Distances2);
            _bolts_positions = x.SelectMany(a => y.Select(b => new Vector2f(a, b))).ToArray();
        }

        /// <summary>
        /// Lays the bolts of the plate out at the point: the plate's attached bolts take this
        /// connector's settings and the point, and the connection element's bolt groups list them.
        /// </summary>
        protected void CreateBolts(Vector3d point, ConnectionElement connection, PartPlate plate)
        {
            Point = point;
            Matrix = plate.Matrix;
            var bolt = (BoltLinear)CreateCopy();
            if (bolt == null) return;
            bolt.ConnectionBoltParr = this;
            plate.AttachedBolts.Add(bolt);
            connection?.BoltGroups.Add(bolt);
        }

        /// <summary>
        /// Lays the bolts on the plate: N1 along its main direction by N2 along its top direction,
        /// the edge distance (1.5 x the hole, d + 2, when none is given) in from its edges, as
        /// many of each as the plate holds at least 2.4 x the hole apart (EN 1993-1-8 Table 3.3;
        /// one in the middle where two do not fit), across it only where it overlaps the clear web
        /// (between the flanges) of the member given, where one is (a plate's group's Frame);
        /// the shortest standard bolt of the grip + 25.
        /// </summary>
        protected void LayBoltsOnPlate(PartPlate plate, float grip, double edgedistance, StructureElements.Frames.Frame web = null)
        {
            var points = plate.GetNotChamferedPoints();
            if (points == null || points.Length == 0)
                return;
            var size = BoltLibrary.GetBoltMin(grip + 25, BoltLibrary.StandartBoltLenghtList);
            SetDimension(size.BoltLength, size.BoltDiameter);
            double e = edgedistance > 0 ? edgedistance : 1.5 * (BoltDiameter + 2);
            double at(int i, int n, double min, double max) => n == 1 ? (min + max) / 2 : min + e + i * (max - min - 2 * e) / (n - 1);
            double minx = points.Min(p => p.X), maxx = points.Max(p => p.X);
            double miny = points.Min(p => p.Y), maxy = points.Max(p => p.Y);
            if (web != null)
            {
                double axis = (web.DrawStart - plate.Position).Dot(plate.TopDirection), clear = web.Height / 2 - (web.Section?.tfs ?? 0);
                (miny, maxy) = (Math.Max(miny, axis - clear), Math.Min(maxy, axis + clear));
            }
            N1 = Fitting(N1, maxx - minx, e);
            N2 = Fitting(N2, maxy - miny, e);
            Direction1 = new xbim.Geometry.Abstractions.IfcDirection(plate.Normal.X, plate.Normal.Y, plate.Normal.Z);
            Direction2 = new xbim.Geometry.Abstractions.IfcDirection(plate.MainDirection.X, plate.MainDirection.Y, plate.MainDirection.Z);
            for (int i = 0; i < N1; i++)
                for (int j = 0; j < N2; j++)
                    CreateBolts(plate.Position + plate.ConvertPoint_2d_to_3d(new ZENTEZO.Graphics.Vector2d(at(i, N1, minx, maxx), at(j, N2, miny, maxy))), plate, plate);
        }

        /// <summary>
        /// How many of n bolts a length holds between its edge distances e, at least 2.4 x the
        /// hole (d + 2) apart (EN 1993-1-8 Table 3.3); one where two do not fit.
        /// </summary>
        protected int Fitting(int n, double length, double e) => Math.Max(1, Math.Min(n, 1 + (int)Math.Floor((length - 2 * e) / (2.4 * (BoltDiameter + 2)) + 1e-9)));

        /// <summary>
        /// Gives the laid-out bolts this connector's size and washers.
        /// </summary>
        protected void resetlevha(List<BoltLinear> bolts)
        {
            foreach (var b in bolts)
            {
                if (b == null) continue;
                b.SetDimension(Length, BoltDiameter);
                b.NutWasherOption = NutWasherOption;
            }
        }
    }

    /// <summary>
    /// Automatic bolt spacing.
    /// </summary>
    public static class AutoSetPositioning
    {
        public static class BoltUtils
        {
            /// <summary>
            /// Pitch between bolts: three times the grip, at least 70 mm.
            /// </summary>
            static float pitch(BoltConnectedItem item1, BoltConnectedItem item2)
            {
                var t = (item1?.ConnectionTotalThickness ?? 0) + (item2?.ConnectionTotalThickness ?? 0);
                return Math.Max(70f, 3 * t);
            }

            public static float[] PatternDirection1lengh(int n, BoltConnectedItem item1, BoltConnectedItem item2)
            {
                return Enumerable.Repeat(pitch(item1, item2), Math.Max(n, 1)).ToArray();
            }

            /// <summary>
            /// Staggered rows: the pitch is halved between the offset rows.
            /// </summary>
            public static float[] Diagonal1Dir1lengh(int n1, int n2, BoltConnectedItem item1, BoltConnectedItem item2)
            {
                return Enumerable.Repeat(pitch(item1, item2) / 2, Math.Max(Math.Max(n1, n2), 1)).ToArray();
            }

            public static float[] Diagonal2Dir1lengh(int n1, int n2, BoltConnectedItem item1, BoltConnectedItem item2)
            {
                return Enumerable.Repeat(pitch(item1, item2) / 2, Math.Max(Math.Max(n1, n2), 1)).ToArray();
            }
        }
    }

    /// <summary>
    /// Standard bolt lengths and the shortest bolt for a grip.
    /// </summary>
    public static class BoltLibrary
    {
        public static readonly float[] StandartBoltLenghtList = { 30, 35, 40, 45, 50, 55, 60, 65, 70, 75, 80, 90, 100, 110, 120, 130, 140, 150, 160, 180, 200 };

        /// <summary>
        /// The shortest standard length of at least minlength (the longest when none is), M20.
        /// </summary>
        public static BoltLibraryItem GetBoltMin(float minlength, float[] lengths)
        {
            var l = lengths.Where(t => t >= minlength).DefaultIfEmpty(lengths.Max()).Min();
            return new BoltLibraryItem { BoltLength = l, BoltDiameter = 20 };
        }
    }

    public class BoltLibraryItem
    {
        public float BoltLength;
        public float BoltDiameter;
    }
}

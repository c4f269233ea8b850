using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer.EarthQuake
{
    /// <summary>
    /// A storey of the structure by its floor elevation (zstart), the next floor's (zend) and its
    /// number from the lowest.
    /// </summary>
    public class StoreyRange
    {
        public StoreyRange(double zstart, double zend, int storeyNumber)
        {
            this.zstart = zstart;
            this.zend = zend;
            this.storeyNumber = storeyNumber;
        }

        public double zstart { get; }
        public double zend { get; }
        public int storeyNumber { get; }
    }

    /// <summary>
    /// The points a ray runs between.
    /// </summary>
    public class RayPoints : List<Vector3d>
    {
        public RayPoints(Vector3d start, Vector3d end) : base(new[] { start, end })
        {
        }

        public Vector3d Start => this[0];
    }

    /// <summary>
    /// A part a beam is connected to: whether it is a column, and the elevation it meets the beam
    /// at.
    /// </summary>
    public interface IBeamConnectedPart
    {
        bool IsColumnType { get; }
        double Location { get; }
    }

    /// <summary>
    /// A column a beam meets at one of its nodes.
    /// </summary>
    public class ColumnConnection : IBeamConnectedPart
    {
        public ColumnConnection(SteelColumn column, NodeSt node)
        {
            Column = column;
            Node = node;
        }

        public SteelColumn Column { get; }
        public NodeSt Node { get; }
        public bool IsColumnType => true;
        public double Location => Node.Z;
    }

    /// <summary>
    /// The side of a beam a connection is on: its start (Sol) or its end (Sag).
    /// </summary>
    public enum BeamLocationType
    {
        Sol,
        Sag
    }

    /// <summary>
    /// A connection of a beam: the part it meets, and the beam's side there.
    /// </summary>
    public class BeamConnection
    {
        public IBeamConnectedPart connectePart { get; set; }
        public BeamLocationType beamType { get; set; }
    }

    /// <summary>
    /// What a column's start node carries: the node, the beams framing into it and the deflection
    /// limit set on it. A beam-column connection zone is one; a column without a zone has a plain
    /// NodeCapacity.
    /// </summary>
    public interface INodeCapacity
    {
        NodeSt Node { get; }
        List<ZoneConnection> LeftConnections { get; }
        double? TotalSapmaSınırı { get; }
        SteelBeam[] AllConnectionBeamsOrStrengthMain();
    }

    public class NodeCapacity : INodeCapacity
    {
        public NodeCapacity(NodeSt node)
        {
            Node = node;
        }

        public NodeSt Node { get; }

        public List<ZoneConnection> LeftConnections => ZoneConnection.AtNode(Node);

        public double? TotalSapmaSınırı { get; set; }

        public SteelBeam[] AllConnectionBeamsOrStrengthMain() => ZoneConnection.StrengthMainFirst(Node);
    }

    /// <summary>
    /// A frame meeting a node: whether it is a beam that carries moment into the node (not a
    /// brace), and its connections to columns.
    /// </summary>
    public class ZoneConnection
    {
        public ZoneConnection(Frame frame)
        {
            Frame = frame;
        }

        public Frame Frame { get; }

        public bool IsBeamStrength => Frame is SteelBeam && !Frame.d2;

        public List<BeamConnection> beamPlusColumnConnections => Frame.beamPlusColumnConnections;

        public static List<ZoneConnection> AtNode(NodeSt node) =>
            node == null ? new List<ZoneConnection>() : node.StructureElements.OfType<Beam>().Select(b => new ZoneConnection(b)).ToList();

        /// <summary>
        /// The beams at the node, the longest (the main beams the others frame into) first.
        /// </summary>
        public static SteelBeam[] StrengthMainFirst(NodeSt node) =>
            node == null ? new SteelBeam[0] : node.AllConnectionBeams().OrderByDescending(b => b.Length).ToArray();
    }

    /// <summary>
    /// The least and the greatest item of a sequence by a key.
    /// </summary>
    public static class Sequences
    {
        public static T MinBy<T, K>(this IEnumerable<T> source, Func<T, K> key) => source.OrderBy(key).First();

        public static T MaxBy<T, K>(this IEnumerable<T> source, Func<T, K> key) => source.OrderByDescending(key).First();
    }

    /// <summary>
    /// How a brace is placed: concentric at the joints (merkezicaprazMandatory), concentric away
    /// from them (merkezicaprazdistancemandatory), or no brace.
    /// </summary>
    public enum BraceType
    {
        None,
        merkezicaprazMandatory,
        merkezicaprazdistancemandatory
    }

    /// <summary>
    /// The geometry and connectivity of the structure's members that the earthquake checks read:
    /// nodes and the members meeting there, directions, angles and storeys.
    /// </summary>
    public static class StructureGeometry
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Frame, List<BeamConnection>> zoneconnections = new();
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Frame, ColumnBeamZone.BeamColumnConnectionZone> zones = new();

        extension(Vector3d a)
        {
            /// <summary>
            /// The distance in plan view along X and Z.
            /// </summary>
            public double DistanceToXZ(Vector3d b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Z - b.Z) * (a.Z - b.Z));

            /// <summary>
            /// Colinear, and with samedirection also pointing the same way.
            /// </summary>
            public bool IsColinearTo(Vector3d b, bool samedirection) => a.IsColinearTo(b) && (!samedirection || a.Dot(b) > 0);

            public Vector3d Interpolate(Vector3d b, double t) => a + (b - a) * t;

            /// <summary>
            /// The point of the line from this point to b nearest the line from s to e.
            /// </summary>
            public Vector3d IntersectionOfTwoLines(Vector3d b, Vector3d s, Vector3d e) => RayD.FromPoints(a, b).ShortestDistanceBetweenLines(RayD.FromPoints(s, e)).Start;
        }

        extension(RayD ray)
        {
            public RayPoints lineString => new RayPoints(ray.Start, ray.GetPoint(ray.mLength));
        }

        extension(NodeSt node)
        {
            public Vector3d ToVector3d() => node.NodeLocation;

            public SteelBeam[] AllConnectionBeams() => node.StructureElements.OfType<SteelBeam>().ToArray();
        }

        extension(Structure structure)
        {
            public List<SteelBeam> AllBeams => structure.Elements.OfType<SteelBeam>().ToList();

            public List<SteelColumn> AllColumns => structure.Elements.OfType<SteelColumn>().ToList();

            /// <summary>
            /// The storeys of the structure's grid system, lowest first.
            /// </summary>
            public StoreyRange[] SeismicStoreys
            {
                get
                {
                    var levels = (structure.AksSystem?.Stories ?? []).Select(s => (double)s.StoryHeight).OrderBy(z => z).ToArray();
                    return levels.Select((z, i) => new StoreyRange(z, i + 1 < levels.Length ? levels[i + 1] : z, i)).ToArray();
                }
            }
        }

        extension(Frame frame)
        {
            public NodeSt start => frame.StartNode;

            public NodeSt end => frame.EndNode;

            public bool IsColumn => frame is Column;

            /// <summary>
            /// Neither horizontal nor vertical: a diagonal.
            /// </summary>
            public bool d2
            {
                get
                {
                    var d = frame.End - frame.Start;
                    return Math.Abs(d.Z) > 1e-6 && Math.Abs(d.X) + Math.Abs(d.Y) > 1e-6;
                }
            }

            public bool IsBrace => frame.d2;

            /// <summary>
            /// A brace with an end away from every column.
            /// </summary>
            public bool IsDistancedBrace => frame.d2 && frame.Nodes.Any(n => !n.StructureElements.OfType<Column>().Any());

            public BraceType Parentbrace => !frame.IsBrace ? BraceType.None : frame.IsDistancedBrace ? BraceType.merkezicaprazdistancemandatory : BraceType.merkezicaprazMandatory;

            /// <summary>
            /// The frame's direction in plan.
            /// </summary>
            public Vector3d DirectionXY()
            {
                var d = frame.End - frame.Start;
                return new Vector3d(d.X, d.Y, 0);
            }

            /// <summary>
            /// The frame's slope in degrees in its vertical plane, from 0 to 360: rising frames
            /// below 180, falling ones above, horizontal ones 0.
            /// </summary>
            public double YZAngle()
            {
                var d = frame.End - frame.Start;
                var angle = Math.Atan2(d.Z, Math.Sqrt(d.X * d.X + d.Y * d.Y)) * 180 / Math.PI;
                return angle < 0 ? angle + 360 : angle;
            }

            public double AngleforYZ() => frame.YZAngle();

            public double GetLength(ColumnBeamOrderType type) => frame.Length;

            /// <summary>
            /// The other frames at the frame's nodes.
            /// </summary>
            public Frame[] AllConnectionFrames() => frame.Nodes.SelectMany(n => n.StructureElements).OfType<Frame>().Where(f => f != frame).Distinct().ToArray();

            /// <summary>
            /// The columns at the frame's nodes, the frame itself first when it is a column.
            /// </summary>
            public List<SteelColumn> Columns => new[] { frame }.Concat(frame.AllConnectionFrames()).OfType<SteelColumn>().Distinct().ToList();

            /// <summary>
            /// The frame's node away from the other frame.
            /// </summary>
            public NodeSt NextNode(Frame other) => other.Nodes.Contains(frame.StartNode) ? frame.EndNode : frame.StartNode;

            /// <summary>
            /// The frame's node away from the zone's node.
            /// </summary>
            public NodeSt NextNode(ColumnBeamZone.BeamColumnConnectionZone zone) => frame.StartNode == zone.Node ? frame.EndNode : frame.StartNode;

            /// <summary>
            /// The frame's connections to the columns at its start (Sol) and its end (Sag).
            /// </summary>
            public List<BeamConnection> beamPlusColumnConnections =>
                zoneconnections.GetValue(frame, f => new List<BeamConnection>()).Concat(
                frame.Nodes.SelectMany(n => n.StructureElements.OfType<SteelColumn>().Select(c => new BeamConnection
                {
                    connectePart = new ColumnConnection(c, n),
                    beamType = n == frame.StartNode ? BeamLocationType.Sol : BeamLocationType.Sag
                }))).ToList();

            public List<BeamConnection> beamConnectionStructures => frame.beamPlusColumnConnections;

            /// <summary>
            /// Connects the frame to a beam-column connection zone, on the side of the zone's
            /// node.
            /// </summary>
            public void AddColumnConnection(ColumnBeamZone.BeamColumnConnectionZone zone)
            {
                var list = zoneconnections.GetValue(frame, f => new List<BeamConnection>());
                if (zone != null && !list.Any(c => c.connectePart == zone))
                    list.Add(new BeamConnection { connectePart = zone, beamType = zone.Node == frame.StartNode ? BeamLocationType.Sol : BeamLocationType.Sag });
            }

            /// <summary>
            /// The column's beam-column connection zone at its start node, or the plain node
            /// capacity while it has none.
            /// </summary>
            public INodeCapacity Node_StartCapacity => zones.TryGetValue(frame, out var zone) ? zone : new NodeCapacity(frame.StartNode);

            /// <summary>
            /// Makes the column's beam-column connection zone at its start node; a column with no
            /// column below and above that node gets none.
            /// </summary>
            public bool AddBeamColumnConnectionZone()
            {
                if (frame is not SteelColumn column || !column.Columns.Any(p => p.end == column.StartNode) || !column.Columns.Any(p => p.start == column.StartNode))
                    return false;
                zones.Remove(frame);
                zones.Add(frame, new ColumnBeamZone.BeamColumnConnectionZone(column.StartNode, column));
                return true;
            }

            /// <summary>
            /// The point of the frame's axis nearest the ray.
            /// </summary>
            public Vector3d RayDIntersectionPoint3d(RayD ray) => RayD.FromPoints(frame.Start, frame.End).ShortestDistanceBetweenLines(ray).Start;
        }
    }
}

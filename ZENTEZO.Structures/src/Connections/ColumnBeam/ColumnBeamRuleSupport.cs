using System.Collections.Generic;
using System.Linq;
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    /// <summary>
    /// Kind of a column-beam connection.
    /// </summary>
    public class ConnectionArt
    {
        public ConnectionCategory ArtType { get; set; }
    }

    /// <summary>
    /// Plane of the global axes a point or projection is taken in.
    /// </summary>
    public enum CoordinatePlane
    {
        YZ,
        ZY,
    }

    /// <summary>
    /// The sizes and options a column-beam connection is built with.
    /// </summary>
    public class ConnectionRule
    {
        public ConnectionRule(ConnectionColumnToBeamMid connection)
        {
            Connection = connection;
        }

        /// <summary>
        /// The rule of a connection of one column and several beams.
        /// </summary>
        public ConnectionRule(ConnectionColumnToBeamMid2 connection)
        {
            MultiConnection = connection;
        }

        public ConnectionColumnToBeamMid Connection { get; }

        public ConnectionColumnToBeamMid2 MultiConnection { get; }

        public double EndPlateThickness { get; set; }
        public double EndPlateWidth { get; set; }
        public double EndPlateHeight { get; set; }
        public double BeamEndPlateThickness { get; set; }
        public double ColumnEndPlateThickness { get; set; }
        public double ColumnEndPlateExtensionRight { get; set; }
        // A new rule's web stiffener is 70 out from the web and 10 thick, as the haunch and
        // multi-beam joints preset it.
        public double ColumnWebStiffenerHeight { get; set; } = 70;
        public double ColumnWebStiffenerThickness { get; set; } = 10;
        public double BottomHaunchAngle { get; set; }
        public double BoltEdgeDistance { get; set; }
        public double BoltEdgeDistanceBeam { get; set; }
        public double HaunchPlateThickness { get; set; }
        public double HaunchPlateHeight { get; set; }
        public double HaunchPlateWidth { get; set; }
        public bool IsBeamEndPlateAdded { get; set; }
        public bool IsColumnEndPlateAdded { get; set; }
        public bool IsHaunchBottomWebLine { get; set; }
        public bool IsColumnWebStiffener { get; set; }
        public bool IsBeamStiffenerAdded { get; set; }
        public double ShearPlateWidth { get; set; }
        public double ShearPlateHeight { get; set; }
        public double ShearPlateInset { get; set; }
        public double ShearPlateThickness { get; set; }

        /// <summary>
        /// True when the connection's beam meets the column with its start (its start is nearer
        /// the column's axis than its end).
        /// </summary>
        public bool IsAtFrameStart(ConnectionColumnToBeamMid connection, Frame column)
        {
            var beam = connection.Beam;
            if (beam == null || column == null)
                return true;
            return DistanceToAxis(beam.DrawStart, column) <= DistanceToAxis(beam.DrawEnd, column);
        }

        private static double DistanceToAxis(Vector3d p, Frame axis)
        {
            var d = axis.DirectionX;
            var v = p - axis.DrawStart;
            return (v - d * v.Dot(d)).Length;
        }
    }

    /// <summary>
    /// The connector of a column-beam connection: the connection it belongs to and how its bolts
    /// are laid out.
    /// </summary>
    public class FrameConnector
    {
        public DetailBase Connection { get; set; }

        public RectangularBoltPositioner BoltPositioner { get; set; }
    }

    /// <summary>
    /// Bolts laid out on a rectangle; the layout values in the order they are given.
    /// </summary>
    public class RectangularBoltPositioner
    {
        public RectangularBoltPositioner(params int[] values)
        {
            Values = values;
        }

        public int[] Values { get; }
    }

    /// <summary>
    /// Makes the column stiffeners of a connection, as its parts.
    /// </summary>
    public class ColumnStiffenerCreator
    {
        private readonly DetailBase connection;

        public ColumnStiffenerCreator(DetailBase connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// The stiffeners made so far.
        /// </summary>
        public List<PartStiffener> Created { get; } = new List<PartStiffener>();

        /// <summary>
        /// The column's web stiffeners at the beam, in line with its top and then its bottom
        /// flange (PartStiffener.AtBeamFlange), each across the web, of the given thickness and
        /// height.
        /// </summary>
        public PartStiffener[] CreateColumnStiffener(Frame column, Frame beam, double thickness, double height)
        {
            return new[] { true, false }.Select(top =>
            {
                var stiffener = new PartStiffener().AtBeamFlange(column, beam, top, null);
                stiffener.Thickness = (float)thickness;
                stiffener.PlateHeight = height;
                connection.AddConnectionElementsInner(stiffener);
                Created.Add(stiffener);
                return stiffener;
            }).ToArray();
        }

        /// <summary>
        /// The column's web stiffeners at each beam.
        /// </summary>
        public PartStiffener[] CreateColumnStiffener(Frame column, IEnumerable<Frame> beams, double thickness, double height)
        {
            return (beams ?? new Frame[0]).SelectMany(beam => CreateColumnStiffener(column, beam, thickness, height)).ToArray();
        }
    }

    /// <summary>
    /// Welds the parts of a connection to each other and to its members; the welds are the
    /// connection's connectors.
    /// </summary>
    public class ConnectionWelder
    {
        private readonly DetailBase connection;

        public ConnectionWelder(DetailBase connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// The welds made so far.
        /// </summary>
        public List<Weld> Welds { get; } = new List<Weld>();

        /// <summary>
        /// Welds each welded part to each part or member of the first group (not to itself, and a
        /// pair once), of the given type and size, at the given gap.
        /// </summary>
        public void Weld(WeldType type, double size, double gap, IContainModel[] to, params IContainModel[] welded)
        {
            foreach (var part in welded.Where(x => x != null))
                foreach (var main in to.Where(x => x != null && x != part))
                {
                    if (connection.Welds.OfType<Weld>().Any(w => (w.MainPart == main && w.WeldedPart == part) || (w.MainPart == part && w.WeldedPart == main)))
                        continue;
                    var weld = new Weld(main, part) { WeldType1 = type, FilletSizeValue = size };
                    Welds.Add(weld);
                    connection.AddConnectionElementsInner(weld);
                }
        }
    }

    /// <summary>
    /// Material of a connection part, made to a standard.
    /// </summary>
    public class Material
    {
        public Material()
        {
        }

        public Material(MaterialStandart standart)
        {
            Standart = standart;
        }

        public MaterialStandart Standart { get; set; }

        /// <summary>
        /// The section the part's material is mirrored about (null: not mirrored).
        /// </summary>
        public GeometricSection MirroredAbout { get; private set; }

        public void Mirror(GeometricSection section)
        {
            MirroredAbout = section;
        }
    }

    /// <summary>
    /// A frame's coordinate system: its axes at its design start.
    /// </summary>
    public class CS
    {
        public CS(Frame frame)
        {
            Origin = frame.DrawStart;
            AxisX = frame.DirectionX;
            AxisY = frame.DirectionY;
            AxisZ = frame.DirectionZ;
        }

        public Vector3d Origin { get; }
        public Vector3d AxisX { get; }
        public Vector3d AxisY { get; }
        public Vector3d AxisZ { get; }

        /// <summary>
        /// The end point moved along AxisX to the given distance from the origin.
        /// </summary>
        public Vector3d Perpendicular(CoordinatePlane plane, double distance, Vector3d end)
        {
            return end - AxisX * ((end - Origin).Dot(AxisX) - distance);
        }
    }

    public static class ColumnBeamPointExtensions
    {
        /// <summary>
        /// Distance from the start, along the line to the end, of the point's projection on it.
        /// </summary>
        public static double BPoint(this Vector3d start, Vector3d end, Vector3d point)
        {
            var d = (end - start).Normalize();
            return (point - start).Dot(d);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members the connection families read from the frames they connect.
    public partial class Frame
    {
        /// <summary>
        /// The frame's axes at its start: DirectionX along the member, DirectionY, DirectionZ.
        /// </summary>
        public OrientationSystem Orientation => new OrientationSystem(DrawStart, DirectionX, DirectionY, DirectionZ);

        /// <summary>
        /// The up direction of a wide-flange section on the member (along its height), and the
        /// direction its haunch hangs in from it (down along the height).
        /// </summary>
        public Vector3d WideFlangeUpVec => DirectionZ;

        public Vector3d GetHaunchDir() => -DirectionZ;

        /// <summary>
        /// Distance of the point from the frame's axis, between its start and end.
        /// </summary>
        public double DistanceToAxis(Vector3d point)
        {
            var t = System.Math.Max(0, System.Math.Min(1, (point - DrawStart).Dot(ElementVector) / ElementVector.LengthSquared));
            return point.DistanceTo(DrawStart + ElementVector * t);
        }

        /// <summary>
        /// The section's half extent off the axis in the way given (square to the axis): its half
        /// width and half height, each as far as the way runs along them.
        /// </summary>
        public double HalfExtent(Vector3d way)
        {
            return System.Math.Abs(way.Dot(DirectionY.Normalize())) * Width / 2 + System.Math.Abs(way.Dot(DirectionZ.Normalize())) * Height / 2;
        }

        /// <summary>
        /// The frame's axis as a line from its start.
        /// </summary>
        public FrameLine Line => new FrameLine(OrientationSystem.ToVector3(DrawStart), OrientationSystem.ToVector3(DirectionX));

        /// <summary>
        /// The frame's end section as the column base connections read it (one for the frame, so
        /// the cut angle a connection sets stays).
        /// </summary>
        public FrameEndSectionInfo EndSectionInfo => endsectioninfo ?? (endsectioninfo = new FrameEndSectionInfo(this, false));

        private FrameEndSectionInfo endsectioninfo;

        /// <summary>
        /// The frame's start and end nodes in the axes of a column base on its start (Z along the
        /// frame).
        /// </summary>
        public Connections.Foundations.Point StartPointOnColumn => new Connections.Foundations.Point(0, 0, 0);

        public Connections.Foundations.Point EndPointOnColumn => new Connections.Foundations.Point(0, 0, Length);

        /// <summary>
        /// Plane of a face of the member's section, through the member's start, facing out: the
        /// top (H1) and bottom (H2) of its height, the mid plane (H3), the sides of its width (W1
        /// on DirectionY, W2), and the two faces of its web (web1 on DirectionY, web2).
        /// </summary>
        public PlaneD GetPlaneFromSide(Utility.ReferanceSide side)
        {
            var tw = this.GetWebHalfThickness();
            switch (side)
            {
                case Utility.ReferanceSide.H1: return new PlaneD(DrawStart + DirectionZ * (Height / 2), DirectionZ);
                case Utility.ReferanceSide.H2: return new PlaneD(DrawStart - DirectionZ * (Height / 2), -DirectionZ);
                case Utility.ReferanceSide.W1: return new PlaneD(DrawStart + DirectionY * (Width / 2), DirectionY);
                case Utility.ReferanceSide.W2: return new PlaneD(DrawStart - DirectionY * (Width / 2), -DirectionY);
                case Utility.ReferanceSide.web1_H1:
                case Utility.ReferanceSide.web1_H2: return new PlaneD(DrawStart + DirectionY * tw, DirectionY);
                case Utility.ReferanceSide.web2_H1:
                case Utility.ReferanceSide.web2_H2: return new PlaneD(DrawStart - DirectionY * tw, -DirectionY);
                default: return new PlaneD(DrawStart, DirectionZ);
            }
        }

        /// <summary>
        /// The member's turn about its axis (degrees), which the plates on its end follow.
        /// </summary>
        public double BetaAngle => Rotation;

        /// <summary>
        /// The nodes of the frame's axis that plates along it are laid between (its two ends).
        /// </summary>
        public Vector3d[] GroundPlateBaseNodes => new[] { DrawStart, DrawEnd };

        /// <summary>
        /// The frame's X axis (along it, DirectionX).
        /// </summary>
        public Vector3d FrameXAxis => DirectionX;

        /// <summary>
        /// The middle of the frame's axis.
        /// </summary>
        public Vector3d FrameMidPoint => (DrawStart + DrawEnd) / 2;

        /// <summary>
        /// The frame as a frame that is split (a SplittableFrameBase when it is one).
        /// </summary>
        public Frame GetSplittableFrame()
        {
            return this;
        }

        /// <summary>
        /// The frame's Y axis (across it, DirectionY).
        /// </summary>
        public Vector3d YAxis => DirectionY;

        /// <summary>
        /// The gap the plates put on the frame leave between them.
        /// </summary>
        public Connections.ConnectionParts.SplicePlates.PlateValue PlateTolerans { get; } = new Connections.ConnectionParts.SplicePlates.PlateValue();

        /// <summary>
        /// The kind of the frame's profile: a tube for hollow (pipe) sections.
        /// </summary>
        public FrameProfilData profilData => new FrameProfilData(
            Section is FrameSections.SingleSections.CirclePipeSection || Section is FrameSections.SingleSections.RectanglePipeSection
                ? PhysicalProfilType.Tube : PhysicalProfilType.Open);

        /// <summary>
        /// The frame's end points as the connections' key points.
        /// </summary>
        public Vector3d StartKeyPoint => DrawStart;

        public Vector3d EndKeyPoint => DrawEnd;

        /// <summary>
        /// The frame's start (I) and end (J) as frame ends.
        /// </summary>
        public FrameEnd I => new FrameEnd(this, true);

        public FrameEnd J => new FrameEnd(this, false);

        /// <summary>
        /// The flange (and web) sizes of the frame's section.
        /// </summary>
        public FrameFlange Flange => new FrameFlange(Section);

        /// <summary>
        /// The point in the frame's local coordinates (along its X, Y, Z from its start), as the
        /// purlin connections index their points.
        /// </summary>
        public Connections.PurlinConnections.Point3d GetLocalpointIndex(DetailBase connection, Vector3d point)
        {
            var d = point - DrawStart;
            return new Connections.PurlinConnections.Point3d(d.Dot(DirectionX), d.Dot(DirectionY), d.Dot(DirectionZ));
        }

        /// <summary>
        /// Height, flange width and web thickness of the frame's section.
        /// </summary>
        public Connections.PurlinConnections.PurlinSectionProperties sectionProperties => new Connections.PurlinConnections.PurlinSectionProperties
        {
            h = Section?.GetBound().Height ?? 0,
            bf = Section?.FlangeWidth ?? 0,
            tw = Section?.WebThickness ?? 0,
        };

        /// <summary>
        /// The angles that turn the global X axis to the frame's direction: none about X, the
        /// slope about Y, the plan angle about Z.
        /// </summary>
        public Connections.PurlinConnections.Euler StartEndEulerAngles
        {
            get
            {
                var d = DirectionX;
                return new Connections.PurlinConnections.Euler(0, -System.Math.Atan2(d.Z, System.Math.Sqrt(d.X * d.X + d.Y * d.Y)), System.Math.Atan2(d.Y, d.X));
            }
        }

        /// <summary>
        /// The frame's design line ends and coordinate system, as the column-beam connections
        /// read them.
        /// </summary>
        public Vector3d StartDesign => DrawStart;

        public Vector3d EndDesign => DrawEnd;

        public Connections.ColumnBeam.CS FrameCS => new Connections.ColumnBeam.CS(this);

        /// <summary>
        /// Where the frame's line crosses the plane through the point: for YZ, the plane normal
        /// to the global X axis (the frame's start when it runs parallel to the plane).
        /// </summary>
        public Vector3d XVurtex(Connections.ColumnBeam.CoordinatePlane plane, Vector3d point)
        {
            var d = DrawEnd - DrawStart;
            if (System.Math.Abs(d.X) < 1e-12)
                return DrawStart;
            var t = (point.X - DrawStart.X) / d.X;
            return DrawStart + d * t;
        }

        /// <summary>
        /// Where the frame is: its start point.
        /// </summary>
        public Vector3d Location => DrawStart;

        /// <summary>
        /// The frame's rotation about its axis.
        /// </summary>
        public int AutoRotationAngle => Rotation;

        /// <summary>
        /// The frame's Y coordinate (at its start); setting it moves the frame along Y.
        /// </summary>
        public double Y
        {
            get => DrawStart.Y;
            set => Translate(new Vector3d(0, value - DrawStart.Y, 0));
        }

        /// <summary>
        /// Levels of the frame's lower and upper end.
        /// </summary>
        public double levelBot => System.Math.Min(DrawStart.Z, DrawEnd.Z);

        public double levelTop => System.Math.Max(DrawStart.Z, DrawEnd.Z);

        /// <summary>
        /// The connections the frame takes part in: whether it takes part in one, and adding one.
        /// </summary>
        public bool ConnectionContains(DetailBase connection)
        {
            return StructureElementDetails.Contains(connection);
        }

        public void AddConnection(DetailBase connection)
        {
            AddDetails(connection);
        }

        /// <summary>
        /// Elements linked to the frame as its children (moved and deleted with it).
        /// </summary>
        public System.Collections.Generic.List<StructureElement> LinkedChildElements { get; } = new System.Collections.Generic.List<StructureElement>();

        public void LinkChildElement(StructureElement child)
        {
            if (!LinkedChildElements.Contains(child))
                LinkedChildElements.Add(child);
        }

        /// <summary>
        /// Makes the frame's drawing.
        /// </summary>
        public void CreateView()
        {
            CreateEntity();
        }

        /// <summary>
        /// The box of the frame in its local axes: its length, section width and height, and its
        /// corners in global coordinates.
        /// </summary>
        public FrameLocalBox GetLocalBox()
        {
            var bound = Section?.GetBound();
            double w = bound?.Width ?? 0, h = bound?.Height ?? 0;
            return new FrameLocalBox(DrawStart, DirectionX, DirectionY, DirectionZ, Length, w, h);
        }

        /// <summary>
        /// The planes of the frame's section faces (top, bottom, right, left), through the faces
        /// with their outward normals.
        /// </summary>
        public FrameCrossSectionLoft CrossSectionLoft
        {
            get
            {
                var bound = Section?.GetBound();
                double w = (bound?.Width ?? 0) / 2, h = (bound?.Height ?? 0) / 2;
                var o = DrawStart;
                return new FrameCrossSectionLoft(new[]
                {
                    new PlaneD(o + DirectionZ * h, DirectionZ),
                    new PlaneD(o - DirectionZ * h, DirectionZ * -1),
                    new PlaneD(o + DirectionY * w, DirectionY),
                    new PlaneD(o - DirectionY * w, DirectionY * -1),
                });
            }
        }

        /// <summary>
        /// The frame's sections (its section, one along its length).
        /// </summary>
        public SectionDesigner.GeometricSection[] GetSections()
        {
            return new[] { Section };
        }

        /// <summary>
        /// A weld of the given size along the frame.
        /// </summary>
        public Connections.Truses.GussetWeld CreateWeldAuto(double size)
        {
            return new Connections.Truses.GussetWeld(size, DirectionX);
        }

        /// <summary>
        /// The part of the frame that lies on the base plate: from the plate's position along the
        /// frame, over the given number of plate lengths.
        /// </summary>
        public Frame CreateSubFrameInBasePlate(Connections.Truses.GussetBasePlate plate, int count)
        {
            var length = plate.Frame.Length * count;
            var start = DrawStart + DirectionX * (plate.Position - DrawStart).Dot(DirectionX);
            return new Frame(start, start + DirectionX * length, Section, Material);
        }

        /// <summary>
        /// Where the frame is (its start).
        /// </summary>
        public Vector3d GetPosition()
        {
            return DrawStart;
        }

        /// <summary>
        /// The container of the frame's elements (the frame itself and its details).
        /// </summary>
        public FrameElementContainer GetContainer()
        {
            return new FrameElementContainer(this);
        }

        /// <summary>
        /// Gives all the frames the first frame's section, so their thicknesses match.
        /// </summary>
        public static void MakeSameThickness(Frame[] frames)
        {
            var first = frames?.FirstOrDefault(f => f?.Section != null);
            if (first == null)
                return;
            foreach (var f in frames)
                f.Section = first.Section;
        }

        /// <summary>
        /// Gauge of the frame's bolt lines, for the connections sized from it.
        /// </summary>
        public double G { get; set; }

        /// <summary>
        /// The connection at the frame's start that joins it to another (non-column) frame, or
        /// null.
        /// </summary>
        public FrameEndConnection StartFrameConnection => FindEndConnection(StartNode, false);

        /// <summary>
        /// The connection at the frame's start that joins it to a column, or null.
        /// </summary>
        public FrameEndConnection StartColumnConnection => FindEndConnection(StartNode, true);

        private FrameEndConnection FindEndConnection(NodeSt node, bool tocolumn)
        {
            foreach (var detail in StructureElementDetails)
            {
                var others = detail.ConnectionStructureElements?.OfType<Frame>()
                    .Where(f => f != this && (f.StartNode == node || f.EndNode == node) && (f is Column) == tocolumn);
                if (others != null && others.Any())
                    return new FrameEndConnection(detail);
            }
            return null;
        }

        /// <summary>
        /// The cuts square to the frame at its start and at its end: their planes in the axes of a
        /// column base on its start (Z along the frame).
        /// </summary>
        public FrameCutPlaneElement StartCutPlaneElement => new FrameCutPlaneElement(new Connections.ConnectionCuts.ColumnCutPlane(new Vector3d(0, 0, 0), new Vector3d(0, 0, 1), 0));

        public FrameCutPlaneElement EndCutPlaneElement => new FrameCutPlaneElement(new Connections.ConnectionCuts.ColumnCutPlane(new Vector3d(0, 0, Length), new Vector3d(0, 0, 1), 0));

        /// <summary>
        /// How far off the axis, in the way given (square to the axis), the face a member meets
        /// stands: an I section's flange face along its height and its web's face across it (the
        /// weak axis); the outer face of other sections.
        /// </summary>
        public double FaceDistance(Vector3d way)
        {
            return Section is FrameSections.SingleSections.WideFlangeSection or DataBases.ArselorFlange ? System.Math.Abs(way.Dot(DirectionY.Normalize())) * Section.tw / 2 + System.Math.Abs(way.Dot(DirectionZ.Normalize())) * Height / 2 : HalfExtent(way);
        }
    }

    public class FrameCutPlaneElement
    {
        public FrameCutPlaneElement(Connections.ConnectionCuts.ColumnCutPlane plane)
        {
            CutPlane = plane;
        }

        public Connections.ConnectionCuts.ColumnCutPlane CutPlane { get; }
    }

    /// <summary>
    /// A connection found at a frame end.
    /// </summary>
    public class FrameEndConnection
    {
        public FrameEndConnection(DetailBase item)
        {
            Item = item;
        }

        public DetailBase Item { get; }
    }

    /// <summary>
    /// One end of a frame.
    /// </summary>
    public class FrameEnd
    {
        public FrameEnd(Frame frame, bool isstart)
        {
            Frame = frame;
            IsStart = isstart;
        }

        public Frame Frame { get; }

        public bool IsStart { get; }

        public Vector3d Point => IsStart ? Frame.DrawStart : Frame.DrawEnd;

        /// <summary>
        /// Both ends are at the same point, within the tolerance.
        /// </summary>
        public bool Equals(FrameEnd other, double tolerance)
        {
            return other != null && Point.DistanceTo(other.Point) <= tolerance;
        }
    }

    /// <summary>
    /// Flange and web sizes of a frame's section.
    /// </summary>
    public class FrameFlange
    {
        private readonly SectionDesigner.GeometricSection section;

        public FrameFlange(SectionDesigner.GeometricSection section)
        {
            this.section = section;
        }

        /// <summary>
        /// Web thickness.
        /// </summary>
        public double Tw => section?.WebThickness ?? 0;

        /// <summary>
        /// Flange thickness (T and Tf name the same).
        /// </summary>
        public double Tf => section?.tfs ?? 0;

        public double T => Tf;

        /// <summary>
        /// Flange width.
        /// </summary>
        public double B => section?.FlangeWidth ?? 0;
    }

    /// <summary>
    /// Height, width and thicknesses of a frame's section.
    /// </summary>
    public class FrameProfileDetails
    {
        /// <summary>
        /// Flange and web thickness, and root radius (of a wide-flange section), under the names
        /// the column-beam connections use.
        /// </summary>
        public double Tickness => Tf;

        public double Webthinckness => Tw;

        /// <summary>
        /// Flange thickness, as the beam-to-beam connections name it.
        /// </summary>
        public double Depth => Tf;

        public double Rootradius => (section as FrameSections.SingleSections.WideFlangeSection)?.r1 ?? 0;

        private readonly SectionDesigner.GeometricSection section;

        public FrameProfileDetails(SectionDesigner.GeometricSection section)
        {
            this.section = section;
        }

        public double Height => section?.GetBound().Height ?? 0;

        public double Width => section?.GetBound().Width ?? 0;

        /// <summary>
        /// Flange and web thickness.
        /// </summary>
        public double Tf => section?.tfs ?? 0;

        public double Tw => section?.WebThickness ?? 0;

        public double Hb => Height;
    }

    /// <summary>
    /// Box of a frame in its local axes.
    /// </summary>
    public class FrameLocalBox
    {
        private readonly Vector3d origin, x, y, z;

        public FrameLocalBox(Vector3d origin, Vector3d x, Vector3d y, Vector3d z, double length, double width, double height)
        {
            this.origin = origin;
            this.x = x;
            this.y = y;
            this.z = z;
            Dimensions = new Vector3d(length, width, height);
        }

        /// <summary>
        /// Length (X), width (Y) and height (Z) of the box.
        /// </summary>
        public Vector3d Dimensions { get; }

        /// <summary>
        /// The eight corners: along the frame (start, end) in the outer loop, then width, then
        /// height.
        /// </summary>
        public Vector3d[] GetBundryPoints()
        {
            var points = new Vector3d[8];
            int i = 0;
            foreach (var a in new[] { 0.0, 1.0 })
                foreach (var b in new[] { -0.5, 0.5 })
                    foreach (var c in new[] { -0.5, 0.5 })
                        points[i++] = origin + x * (a * Dimensions.X) + y * (b * Dimensions.Y) + z * (c * Dimensions.Z);
            return points;
        }
    }

    /// <summary>
    /// Planes of a frame's section faces.
    /// </summary>
    public class FrameCrossSectionLoft
    {
        public FrameCrossSectionLoft(PlaneD[] planes)
        {
            ComponentPlanes = planes;
        }

        public PlaneD[] ComponentPlanes { get; }
    }

    /// <summary>
    /// The elements a frame holds: its details' parts.
    /// </summary>
    public class FrameElementContainer
    {
        private readonly Frame frame;

        public FrameElementContainer(Frame frame)
        {
            this.frame = frame;
        }

        public IEnumerable<object> GetElements()
        {
            return frame.StructureElementDetails.SelectMany(d => d.JointParts);
        }
    }
}

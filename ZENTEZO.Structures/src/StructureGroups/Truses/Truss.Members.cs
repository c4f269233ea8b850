using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    // Members Truss.cs and the truss families call on Truss that no file declared.
    public partial class Truss : IStructureGroup
    {
        Vector3d start, end;

        /// <summary>
        /// The ends of the truss axis, the points it is laid between (on its columns' heads when laid
        /// on two columns).
        /// </summary>
        public Vector3d Start { get => start; set => start = value; }

        public Vector3d End { get => end; set => end = value; }

        public Column RefrenceColumn1 => trusscolumn1;

        public Column RefrenceColumn2 => trusscolumn2;

        /// <summary>
        /// The columns the truss is laid on, whose heads it follows when they change.
        /// </summary>
        public override StructureElements.StructureElement[] GetDependedElements() => new StructureElements.StructureElement[] { trusscolumn1, trusscolumn2 };

        /// <summary>
        /// Laid again between its columns' heads as they now stand, as the main window lays it.
        /// </summary>
        protected internal override void LayOnDependedElements() => CreateTruss(trusscolumn1.End, trusscolumn2.End, trusscolumn1, trusscolumn2);

        /// <summary>
        /// The split settings of the diagonals the copies of the truss take over.
        /// </summary>
        internal SplitInfo splitinfodata = new SplitInfo();

        /// <summary>
        /// The upper chord of a truss laid on chord points (TrussManager's templates set its points):
        /// it is the truss's top chord.
        /// </summary>
        public Chord InnerChord { get => TopChord; set => TopChord = value; }

        public SplitInfo[] SplitInfos
        {
            get => new[] { SplitInfo };
            set => SplitInfo = value?.FirstOrDefault();
        }

        /// <summary>
        /// False while the truss is being built, so that setters do not rebuild it meanwhile.
        /// </summary>
        public bool ShoudUpdate { get; set; } = true;

        /// <summary>
        /// Run after the truss was built, by the view that shows it.
        /// </summary>
        public GroupCommand ReloadCommand { get; set; }

        /// <summary>
        /// Set by a caller to stop the column alignment after its first pass.
        /// </summary>
        protected bool operateIsStop;

        /// <summary>
        /// The array mesh of an IMeshCalculater truss is built only when this is on.
        /// </summary>
        protected bool isEnableArrayMesh;

        public Vector3d OrjinalPoint { get; set; }

        public Vector3d OrjinalEndPoint { get; set; }

        /// <summary>
        /// The node points of the truss's members (its chord and part ends).
        /// </summary>
        public Vector3d[] GroupMesh { get; private set; } = new Vector3d[0];

        /// <summary>
        /// The local axes of the truss: along its axis, in its plane (up) and out of its plane.
        /// </summary>
        public ZENTEZO.FiniteElements.FrameAxis Axis => new ZENTEZO.FiniteElements.FrameAxis(Start, End, RotationAngle, null);

        /// <summary>
        /// The chords laid by rectangle-section chord shapes, and the frames they hold.
        /// </summary>
        public TrussFrameList RectangleTopChord { get; } = new TrussFrameList();

        public TrussFrameList RectangleBottomChord { get; } = new TrussFrameList();

        public Frame[] RectangularFrames => RectangleTopChord.Frames.Union(RectangleBottomChord.Frames).ToArray();


        /// <summary>
        /// The direction the chord heights are measured in: global Z, plumb whatever the axis's
        /// slope (as the families lay their end directions, straight up along Z from each node),
        /// or global Y square to a vertical axis.
        /// </summary>
        internal static Vector3d TrussUpDirection(Vector3d start, Vector3d end)
        {
            var dir = (end - start).Normalize();
            if (System.Math.Abs(dir.Dot(Vector3d.ZAxis)) < 1 - 1e-9)
                return Vector3d.ZAxis;
            return (Vector3d.UnitY - dir * dir.Dot(Vector3d.UnitY)).Normalize();
        }

        /// <summary>
        /// The axis of the truss: from its start point to its end point.
        /// </summary>
        protected TrussAxisLine TrussCurve => new TrussAxisLine(Start, End);


        /// <summary>
        /// After a point or offset of the truss changed: the truss is built again on its new axis
        /// (not while it is being built).
        /// </summary>
        void properatialign()
        {
            if (!ShoudUpdate || TopChord == null || BottomChord == null || (start == end))
                return;
            SetDependedElements();
            UpdateStructureGroups();
        }

        #region Frames

        public Frame[] GetAllTopChordFrames() => TopChordBeams;

        public Frame[] GetAllBottomChordFrames() => BottomChordBeams;

        Frame[] PartFrames(System.Func<ArrayFrame, bool> kind) => parts.Where(kind).SelectMany(p => p.LastCreatedFrames).ToArray();

        /// <summary>
        /// The verticals whose chord 1 end is the lower one, and those whose chord 1 end is the
        /// upper one.
        /// </summary>
        public Frame[] PosVerticalFrames => PartFrames(IsVerticalPart).Where(f => f.Start.z <= f.End.z).ToArray();

        public Frame[] NegVerticalFrames => PartFrames(IsVerticalPart).Where(f => f.Start.z > f.End.z).ToArray();

        public Frame[] AllDiagonalFrames => PartFrames(p => !IsVerticalPart(p));

        /// <summary>
        /// A part of verticals: one joining each division point of chord 1 to the same division
        /// point of chord 2 (ArrayDikme, and ArrayX, which TrussPartCapraz lays).
        /// </summary>
        static bool IsVerticalPart(ArrayFrame part) => part is ArrayDikme || part is ArrayX;

        /// <summary>
        /// All members of the truss: the chords, then the parts.
        /// </summary>
        public Frame[] GetAllFrames() => TopChordBeams.Concat(BottomChordBeams).Concat(PartFrames(p => true)).Distinct().ToArray();

        /// <summary>
        /// Makes the members from the chords (one per segment between chord points) and from the
        /// parts (one per pair of segment points) and puts them in the group's element list.
        /// </summary>
        protected void UpdateFrames()
        {
            var topsection = SectionTopChord?.Section;
            var bottomsection = SectionBottomChord?.Section;
            TopChord.LastCreatedFrames = TopChord.CreateSegmentFrames(p => new SteelBeam(p.Item1, p.Item2, topsection, Material));
            BottomChord.LastCreatedFrames = BottomChord.CreateSegmentFrames(p => new SteelBeam(p.Item1, p.Item2, bottomsection, Material));
            ElementList.AddElements(TopChord.LastCreatedFrames, TopChordKey);
            ElementList.AddElements(BottomChord.LastCreatedFrames, BottomChordKey);

            GetVerticalVisibltity(out var firstvisible, out var lastvisible);
            // A member of one part standing on the same two nodes as one of another part is made once.
            var made = new List<Frame>();
            foreach (var part in parts)
            {
                var isvertical = IsVerticalPart(part);
                var section = (isvertical ? SectionVertical : SectionDiagonal)?.Section;
                var points = part.GetSegmentPoints();
                var frames = new List<Frame>();
                for (int i = 0; i + 1 < points.Length; i += 2)
                {
                    if (points[i].Distance(points[i + 1]) < 1e-9 || made.Any(f => (f.Start.Distance(points[i]) < 1e-6 && f.End.Distance(points[i + 1]) < 1e-6) || (f.End.Distance(points[i]) < 1e-6 && f.Start.Distance(points[i + 1]) < 1e-6)))
                        continue;
                    // The end verticals, hidden as the family says, whichever part stands them.
                    if ((!firstvisible && IsChordEnds(points[i], points[i + 1], 0)) || (!lastvisible && IsChordEnds(points[i], points[i + 1], 1)))
                        continue;
                    frames.Add(new SteelBeam(points[i], points[i + 1], section, Material));
                }
                part.LastCreatedFrames = frames.ToArray();
                made.AddRange(frames);
                ElementList.AddElements(part.LastCreatedFrames, isvertical ? VerticalKey : DiagonalKey);
            }
        }

        /// <summary>
        /// Whether the member joins the two chords' first (end 0) or last (end 1) points.
        /// </summary>
        bool IsChordEnds(Vector3d a, Vector3d b, int end)
        {
            Vector3d Point(Chord chord) => end == 0 ? chord.Points[0] : chord.Points[chord.Points.Length - 1];
            var bottom = Point(BottomChord);
            var top = Point(TopChord);
            return (a.Distance(bottom) < 1e-6 && b.Distance(top) < 1e-6) || (a.Distance(top) < 1e-6 && b.Distance(bottom) < 1e-6);
        }

        protected override void UpdateStructureGroupsInner()
        {
            base.UpdateStructureGroupsInner();
            LayChordsOnChordPoints();
            CreateOrUpdateFrames();
        }

        #endregion

        #region Steps of SetDependedElements

        /// <summary>
        /// The group's transformation starts at the truss's start point.
        /// </summary>
        void setgrouporijin()
        {
            OrjinalPoint = StartPoint;
        }

        /// <summary>
        /// The members of the truss are turned about their axes by the truss's rotation.
        /// </summary>
        void setframe2dauxfactor()
        {
            foreach (var frame in GetAllFrames())
                frame.RotationAngle = RotationAngle;
        }

        /// <summary>
        /// The node points of the members, each once.
        /// </summary>
        void setmesh()
        {
            GroupMesh = GetAllFrames().SelectMany(f => f.Points).Distinct().ToArray();
        }

        /// <summary>
        /// The truss's connections are made by the auto-connection command on its structure; a
        /// truss not yet in a structure has none.
        /// </summary>
        void CreateConnections()
        {
            if (Structure == null)
                return;
            new AutoConnections.Truses.TrussConnectionCreater().CreateDetails(Structure, new object[] { this }, false, false);
        }

        /// <summary>
        /// The spacing of the members at the truss's ends: a member end closer to the truss's start
        /// or end point than the tolerance is laid on that point.
        /// </summary>
        void colonarasimesafetesiti(double tolerance)
        {
            foreach (var frame in GetAllFrames())
            {
                if (frame.Start.Distance(start) < tolerance) frame.Start = start;
                if (frame.End.Distance(end) < tolerance) frame.End = end;
            }
        }

        void IStructureGroup.SetRenderingItem()
        {
            CreateEntity();
        }

        #endregion

        #region Truss families

        /// <summary>
        /// The top and bottom chords the families shape.
        /// </summary>
        protected Chord chord1 => TopChord;
        protected Chord chord2 => BottomChord;

        /// <summary>
        /// Stores the value when it differs from the field; true when it changed (the truss is then
        /// rebuilt by the caller).
        /// </summary>
        protected bool SetAndUpdateIfValueChange(ref float field, float value)
        {
            if (field == value)
                return false;
            field = value;
            return true;
        }

        /// <summary>
        /// Makes the chords when there are none, builds the parts of the family and, once the truss
        /// has its two points, its members.
        /// </summary>
        protected void CreateChordsAndPart()
        {
            TopChord ??= new Chord();
            BottomChord ??= new Chord();
            CreateTrussPartInner();
            if (start != end)
                UpdateStructureGroups();
        }

        /// <summary>
        /// Rebuilds the chords, parts and members after a dimension changed (the chords laid again
        /// also for the families whose parts do not lay them).
        /// </summary>
        protected void CreateAndJoinTruss()
        {
            CreateChordsAndPart();
            properatialign();
        }

        /// <summary>
        /// Lays the bottom chord on the truss axis and the top chord the family's height above it,
        /// along the directions of the end verticals (at the given angle to the chord), then
        /// builds the parts the family named between them.
        /// </summary>
        protected void CreateAndUpdateTopChord(Vector3d startdirection, Vector3d enddirection, double angle)
        {
            var axis = TrussCurve;
            BottomChord = new Chord(axis.StartPoint, axis.EndPoint);
            TopChord = new Chord(axis.StartPoint + startdirection * TopChordHeight, axis.EndPoint + enddirection * TopChordHeight);
            CreateNamedParts();
        }

        /// <summary>
        /// The height of the top chord over the axis, in the model's length unit (the family's H).
        /// </summary>
        protected virtual double TopChordHeight => 0;

        /// <summary>
        /// Builds the parts a family names (Dikme, Diagonal, Zigzag, Capraz), those shown, on the
        /// chords as they are laid.
        /// </summary>
        protected void CreateNamedParts()
        {
            parts.Clear();
            foreach (var part in new GeneralTrusses.GeneralTrussPart[] { Dikme, Diagonal, Zigzag, Capraz }.Where(p => p != null && p.Visible))
            {
                var array = part.CreateArray(this);
                if (array != null)
                    AddParts(array);
            }
        }

        #endregion
    }

    /// <summary>
    /// A straight truss axis.
    /// </summary>
    public readonly struct TrussAxisLine
    {
        public TrussAxisLine(Vector3d start, Vector3d end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public Vector3d StartPoint { get; }

        public Vector3d EndPoint { get; }
    }

    /// <summary>
    /// The frames one chord shape of a truss holds.
    /// </summary>
    public class TrussFrameList
    {
        public List<Frame> Frames { get; } = new List<Frame>();
    }

    /// <summary>
    /// A group that builds its graphics after it was built.
    /// </summary>
    public interface IStructureGroup
    {
        void SetRenderingItem();
    }

    /// <summary>
    /// A group that builds its own mesh of array members.
    /// </summary>
    public interface IMeshCalculater
    {
        void CreateMesh();

        void CreateNewArrayMesh();
    }

    /// <summary>
    /// An action a view hands to a group to run after the group changed.
    /// </summary>
    public class GroupCommand
    {
        readonly System.Action action;

        public GroupCommand(System.Action action)
        {
            this.action = action;
        }

        public void Execute() => action?.Invoke();
    }
}

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    /// <summary>
    /// The base of a truss end: the point it stands on and the axis (reference column) through it.
    /// </summary>
    public class BaseFrame
    {
        public BaseFrame(Vector3d origin)
        {
            Origin = origin;
        }

        public Vector3d Origin { get; }

        public BaseFrameAxis Axis { get; } = new BaseFrameAxis();
    }

    public class BaseFrameAxis
    {
        public Frame Axis1 { get; set; }
    }

    public static class TrussAxisExtensions
    {
        /// <summary>
        /// The angles that lay the member's section on the reference column: the member's angle to
        /// the column (degrees), its plumb angle (the tilt of its section depth off the vertical,
        /// degrees) and the turn about its axis that brings its section depth onto the column's
        /// direction (degrees).
        /// </summary>
        public static System.Tuple<float, float, float> CalculateRotationAngleAndAlingRorceColumn(this ZENTEZO.FiniteElements.FrameAxis axis, Frame frame, double sectionheight, Column column)
        {
            var frameaxis = frame.Axis;
            var dir = frameaxis.axis1_Forward;
            var columndir = (column.End - column.Start).Normalize();
            var angle = (float)(dir.Angle(columndir) * 180 / System.Math.PI);
            var plumb = (float)(frameaxis.axis2_Up.Angle(Vector3d.ZAxis) * 180 / System.Math.PI);
            var onplane = columndir - dir * dir.Dot(columndir);
            var rotation = onplane.Length < 1e-9 ? 0f : (float)(dir.AngleBetween(frameaxis.axis2_Up, onplane) * 180 / System.Math.PI);
            return System.Tuple.Create(angle, plumb, rotation);
        }
    }
}

using System.Linq;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.Scaffolds;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of Frame set and read under these names.
    public partial class Frame
    {
        public bool AddHoles { get; set; }

        /// <summary>
        /// The section the member is analysed with (its section).
        /// </summary>
        public SectionDesigner.GeometricSection AnalysisSection { get => Section; set => Section = value; }

        /// <summary>
        /// The end point.
        /// </summary>
        public Vector3d P2 => EndPoint;

        /// <summary>
        /// The centre of the member's base section: its start (a column's foot).
        /// </summary>
        public Vector3d GetBaseCenter() => DrawStart;

        /// <summary>
        /// The member's local axes in world coordinates.
        /// </summary>
        public Vector3d GetWorldX() => DirectionX;

        public Vector3d GetWorldY() => DirectionY;

        public Vector3d GetWorldZ() => DirectionZ;

        public ArcDirection ArcDir { get; set; }

        public float ArcRadius { get; set; }

        public Vector3d BaseDirection { get; set; }

        public BattenArrangement BattensArrangement { get; set; }

        public bool CanMove { get; set; }

        public bool CanOffsetMove { get; set; }

        public bool Cizgi { get; set; }

        public bool ConcreteFramed { get; set; }

        public bool CopyFrame { get; set; }

        public double Depath { get; set; }

        public bool DisableCreateUndoRedo { get; set; }

        public int ElevationNormalRotateAngle { get; set; }

        public double EndPointCut { get; set; }

        public StructureElement GlobalParent { get; set; }

        public Vector3d GlobalZAxes { get; set; }

        /// <summary>
        /// The gusset plate the member is joined to; the part members of its group section
        /// (SteelGroupSection.CreateFramesFromGroupSection) are joined to the same one.
        /// </summary>
        public Connections.ConnectionParts.BaseParts.PartPlate GussetPlate { get; set; }

        public float H1 { get; set; }

        public int ID { get; set; }

        public bool IsBeam { get; set; }

        /// <summary>
        /// The member stands in a structure.
        /// </summary>
        public bool IsInModel => Structure != null;

        public bool IsRotated { get; set; }

        public string LineGroupIndex { get; set; }

        public string LineType { get; set; }

        public CalculatorState LinearState { get; set; }

        /// <summary>
        /// The longer side of the member's section (its depth or its width).
        /// </summary>
        public double LongSide => System.Math.Max(Width, Height);

        public float MainDirection { get; set; }

        public double NoP { get; set; }


        public Vector3d PartLocation { get; set; }

        public bool PointInGeometryEnd { get; set; }

        public bool PointInGeometryStart { get; set; }

        public float[] PolybBeamRadius { get; set; }

        private Vector3d? position;

        /// <summary>
        /// Where the member stands: its start point, unless a part placed it elsewhere.
        /// </summary>
        public Vector3d Position { get => position ?? StartPoint; set => position = value; }

        /// <summary>
        /// The height of the member's profile (its section's).
        /// </summary>
        public double ProfilYuksekligi => Height;

        public float RotationAngle { get; set; }

        public bool RoundingCorner { get; set; }

        public double StartPointCut { get; set; }

        public float StartRadius { get; set; }

        public Vector3d ToLocation { get; set; }

        public bool WebRotated { get; set; }

        public double ZRotate { get; set; }

        /// <summary>
        /// The member's axis as a line, its web's thickness, and its depth (its section's extent
        /// along the haunch blocks' y).
        /// </summary>
        public FrameCenterline Centerline => new FrameCenterline(DrawStart, DrawEnd);

        public double WebThickness => Section?.WebThickness ?? 0;

        public double YDim => Height;

        /// <summary>
        /// The point at t along the member's drawn axis (0 its start, 1 its end).
        /// </summary>
        public Vector3d GetCurvePointCurrent(double t) => DrawStart + (DrawEnd - DrawStart) * t;

        /// <summary>
        /// The member's curves: its axis is its only one.
        /// </summary>
        public SolidL.Curves.Curves3dBase GetCurve(int index) => index == 0 ? Curve() : null;

        /// <summary>
        /// Whether the member is cut back at an end.
        /// </summary>
        public bool IsEndCut => StartPointCut != 0 || EndPointCut != 0;

        /// <summary>
        /// The member's angle in plan, from X.
        /// </summary>
        public ZENTEZO.Geometries.Angle AngleHorizontal => new ZENTEZO.Geometries.Angle { Radians = System.Math.Atan2(DirectionX.y, DirectionX.x) };

        /// <summary>
        /// A member along the curve (from its start to its end) of the section.
        /// </summary>
        public Frame(ZENTEZO.SolidL.Curves.Curves3dBase curve, SectionDesigner.GeometricSection section) : this(curve.GetMeshPoints(0, 1, 2)[0], curve.GetMeshPoints(0, 1, 2)[1], section, null)
        {
        }

        /// <summary>
        /// The lengths of a formwork member's parametric profile (with H1).
        /// </summary>
        public float X0 { get; set; }

        public float H0 { get; set; }

        /// <summary>
        /// The member's offset from the line it is laid on, its ends' offsets, and the offset of
        /// that line from the picked one.
        /// </summary>
        public Vector3d Offset { get; set; }

        public Vector3d StartPointOffset { get; set; }

        public Vector3d EndPointOffset { get; set; }

        public Vector3d MouseOffset { get; set; }

        /// <summary>
        /// Width and depth of the section.
        /// </summary>
        public float GetWidth() => (float)Width;

        public float GetHeight() => (float)Height;

        /// <summary>
        /// The member's two ends moved to its left (local +y) or right side by half its width.
        /// </summary>
        public Vector3d[] GetLeftPerpendicularPoints() => new[] { StartPoint + DirectionY * (Width / 2), EndPoint + DirectionY * (Width / 2) };

        public Vector3d[] GetRightPerpendicularPoints() => new[] { StartPoint - DirectionY * (Width / 2), EndPoint - DirectionY * (Width / 2) };

        /// <summary>
        /// The member's section placed at its start.
        /// </summary>
        public FrameCalculation Calculation => new FrameCalculation(this);

        /// <summary>
        /// The frame's design options: the load combinations its design takes.
        /// </summary>
        public FrameDesignOption DesignOption { get; } = new FrameDesignOption();

        /// <summary>
        /// The property the design's result table reads the frame's section from, and its column.
        /// </summary>
        public string PropertyPath => nameof(Section);

        public int PropertyPath_Index => 0;

        /// <summary>
        /// The largest ratio of the frame's last design (SetMaxRatio).
        /// </summary>
        public float MaxRatio { get; private set; }

        public void SetMaxRatio(float ratio) => MaxRatio = ratio;

        /// <summary>
        /// The curved member's model a straight piece of it was laid out by.
        /// </summary>
        public Models.Model StructurePart { get; set; }

        /// <summary>
        /// The member's model (a curved member reads its pieces' weld edges from theirs).
        /// </summary>
        internal Models.FrameModel frame => GetModel() as Models.FrameModel;
    }

    public class FrameDesignOption
    {
        public ZENTEZO.Structures.DesingCodes.DesignCriterium DesignCriteria { get; } = new ZENTEZO.Structures.DesingCodes.DesignCriterium();
    }

    /// <summary>
    /// A member's section placed at its start, across its axis: its region's outline (the
    /// section bound's corners) in world coordinates.
    /// </summary>
    public class FrameCalculation
    {
        readonly Frame frame;

        public FrameCalculation(Frame frame) => this.frame = frame;

        public FrameCalculation Section => this;

        public FrameCalculation Region => this;

        public Vector3d[] XYBoundPointsArray => frame.Section.GetBound().GetBoundPoints().Select(p => frame.StartPoint + frame.DirectionY * p.x + frame.DirectionZ * p.y).ToArray();
    }
}

using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    /// <summary>
    /// A plate closing a member's end (end plates, base plates, cap plates).
    /// </summary>
    public interface IEndPlate
    {
    }

    public partial class PartPlateFrameEndRectangle
    {
        /// <summary>
        /// An end plate on the member, made under a parent plate and turned by the direction
        /// member.
        /// </summary>
        public PartPlateFrameEndRectangle(Frame frame, PartPlate parentplate, Frame dirframe) : base(parentplate)
        {
            ElementFrame = frame;
        }

        /// <summary>
        /// An end plate on the member's start (or end) node, made under a parent plate (the
        /// pipe's plate).
        /// </summary>
        public PartPlateFrameEndRectangle(Frame frame, bool isstartnode, PartPlate parentplate) : base(parentplate)
        {
            ElementFrame = frame;
            IsOnStart = isstartnode;
            IsOnEnd = !isstartnode;
        }

        /// <summary>
        /// Height and width of the plate, its parts above and below the member, and left and
        /// right of it.
        /// </summary>
        public float H { get; set; }

        public float HTop { get; set; }

        public float HBottom { get; set; }

        public float B { get; set; }

        public float Bleft { get; set; }

        public float BRight { get; set; }

        /// <summary>
        /// How the plate is held where two beams meet a column.
        /// </summary>
        public DoubleBeamColumn.EndPlateConstraints Constraints { get; } = new DoubleBeamColumn.EndPlateConstraints();
    }

    public partial class PartPlateFrameEndRadial
    {
        /// <summary>
        /// The plate's circular bolt rows.
        /// </summary>
        public List<RadialBoltRow> Rows { get; } = new List<RadialBoltRow>();
    }

    /// <summary>
    /// A circle of bolts: its radius to the bolt centres.
    /// </summary>
    public class RadialBoltRow
    {
        public float BoundingRadious { get; set; }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    public partial class TrussBottomPlate
    {
        /// <summary>
        /// The element carrying the truss's axes the plate is placed by.
        /// </summary>
        public ConnectionElement AxisDetails { get; set; }

        /// <summary>
        /// Plate offsets above and below the axis and the bolt column pitch.
        /// </summary>
        public float HofsetTop { get; set; }

        public float HofsetBottom { get; set; }

        /// <summary>
        /// Sizes the automatic sizing works with: heights above (H1) and below (H2) the axis, their
        /// extra offsets, the width and the bolt column pitch.
        /// </summary>
        public float H1Auto { get; set; }

        public float H2Auto { get; set; }

        public float HofsetTopAuto { get; set; }

        public float HofsetBottomAuto { get; set; }

        public float BwidthAuto { get; set; }

        public float ColOfsetAuto { get; set; }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public abstract partial class PartFoundationStiffner
    {
        protected PartFoundationStiffner()
        {
        }

        /// <summary>
        /// A stiffener on the column at its start or end.
        /// </summary>
        protected PartFoundationStiffner(Frame column, FoundStiffDock dock, bool isstartnode) : base(column)
        {
            Column = column;
        }

        /// <summary>
        /// A stiffener sized by its base's builder: as thick as given, on the side of the column's
        /// section given, standing on the column's end-cut planes.
        /// </summary>
        protected PartFoundationStiffner(float thickness, Foundations.BoundSides side, ConnectionCuts.ColumnCutPlane[] cutplanes)
        {
            (Thickness, Side, CutPlanes) = (thickness, side, cutplanes);
        }

        public Foundations.BoundSides Side { get; set; }

        public ConnectionCuts.ColumnCutPlane[] CutPlanes { get; set; }

        /// <summary>
        /// Where the stiffener stands off the column axis, in the axes of the column base.
        /// </summary>
        public Foundations.Point CordinatesWRTColumn { get; private set; } = new Foundations.Point(0, 0);

        public void SetCordinatesWRTColumn(Foundations.Point point)
        {
            CordinatesWRTColumn = point;
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates
{
    public partial class SplicePlate
    {
        /// <summary>
        /// Mid-plane point of the header part, where the first bolt (and the bolt lines) start.
        /// </summary>
        internal ZENTEZO.Graphics.Vector3d headerpartmidplanepoint;
    }
}

namespace ZENTEZO.Structures.Connections
{
    public abstract partial class ConnectionElement
    {
        /// <summary>
        /// Gives a copy its own identity.
        /// </summary>
        public void NewCloneID()
        {
            GetNewGuid();
        }
    }
}

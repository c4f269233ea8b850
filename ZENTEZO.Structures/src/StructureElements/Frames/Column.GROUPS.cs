using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members of Column that the structure groups use.
    public partial class Column
    {
        /// <summary>
        /// The clear space kept between the column's section and the members framing into it: at
        /// its end (top) and at its start, across the column (Y) and along it.
        /// </summary>
        public Vector3d PartitionSize { get; set; }

        public Vector3d StartPartitionSize { get; set; }

        /// <summary>
        /// Gaps left at the top and the bottom of the column for the members framing into it.
        /// </summary>
        public float topgap { get; set; }

        public float bottomgap { get; set; }

        /// <summary>
        /// The column's local axes: along it, up (its section's depth) and to its side.
        /// </summary>
        public Vector3d XAxis => Axis.axis1_Forward;

        public Vector3d YAxis => Axis.axis2_Up;

        public Vector3d ZAxis => Axis.axis3_Side;

        /// <summary>
        /// The size of the column's section across it (what a member framing in sees).
        /// </summary>
        public System.Drawing.SizeF GetTransFrameSize() => new System.Drawing.SizeF((float)Width, (float)Height);

        /// <summary>
        /// The turn a truss on the column adds to it (degrees), the column's tilt angles and the
        /// rotation it had before the last change.
        /// </summary>
        public float m_AdditionalAngle { get; set; }

        public float Angle { get; set; }

        public float PlumbAngle { get; set; }

        public float OldRotationAngle { get; set; }

        /// <summary>
        /// The slope of the column's face and the cuts at its top and its root.
        /// </summary>
        public float FaceSlope { get; set; }

        public float Top { get; set; }

        public float Root { get; set; }

        /// <summary>
        /// The position the column was last committed at.
        /// </summary>
        public Vector3d CommittedStart { get; private set; }

        public Vector3d CommittedEnd { get; private set; }

        /// <summary>
        /// Keeps the column's present position as its committed one.
        /// </summary>
        public void CommitPosition()
        {
            CommittedStart = DrawStart;
            CommittedEnd = DrawEnd;
        }

        /// <summary>
        /// The sides of the column's section, as beams meeting the column see them.
        /// </summary>
        public ColumnSectionSide SectionSide => new ColumnSectionSide(this);
    }

    /// <summary>
    /// The section of a column seen from a member that meets it.
    /// </summary>
    public class ColumnSectionSide
    {
        readonly Column column;

        public ColumnSectionSide(Column column)
        {
            this.column = column;
        }

        /// <summary>
        /// How far the column's section is shifted off the column axis (its SectionAlignment)
        /// towards the member: a section aligned to the member's side brings its face closer.
        /// </summary>
        public float AlingSideOfset(FrameAxis axis, Frame frame)
        {
            var towardsmember = frame.Direction;
            if ((frame.DrawStart - column.DrawStart).Length > (frame.DrawEnd - column.DrawStart).Length)
                towardsmember = -towardsmember;
            return (float)column.SectionAlignment.Dot(towardsmember);
        }
    }
}

using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members of Column that the structure groups use.
    public partial class Column
    {
        /// <summary>
        /// The local axes of the column (from its start to its end, turned by its rotation).
        /// </summary>
        public FrameAxis Axis => new FrameAxis(DrawStart, DrawEnd, RotationAngle, null);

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

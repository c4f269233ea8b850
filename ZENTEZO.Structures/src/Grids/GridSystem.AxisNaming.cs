using System.Linq;

namespace ZENTEZO.Structures.Grids
{
    // How the grid system names its axes (AutoGridNamer).
    public partial class GridSystem
    {
        public enum GridNameType
        {
            Alphabetical,
            Numeric,
        }

        public enum Direction
        {
            WestToEast,
            EastToWest,
        }

        public enum StartingNameState
        {
            Any,
            Number,
        }

        /// <summary>
        /// The X axes named with numbers or letters, the Y axes with the other; numbers by default
        /// (as the default axes 1 and A of a new structure).
        /// </summary>
        public GridNameType GridXNameType { get; set; } = GridNameType.Numeric;

        /// <summary>
        /// The direction the names run in.
        /// </summary>
        public Direction XDirection { get; set; } = Direction.WestToEast;

        /// <summary>
        /// Any: names from the name table; otherwise numbers from 1.
        /// </summary>
        public StartingNameState XStartingNameState { get; set; } = StartingNameState.Any;

        /// <summary>
        /// The straight axes of the system.
        /// </summary>
        public GridLine[] Axes => Grids.OfType<GridLine>().ToArray();
    }

    /// <summary>
    /// An axis at a constant X (it runs along Y); Location is its X.
    /// </summary>
    public class GridLineX : GridLine
    {
        public GridLineX(Graphics.Vector2d first, Graphics.Vector2d secont, string label) : base(first, secont, label)
        {
        }

        public override double Location => FirstPoint.X;
    }

    /// <summary>
    /// An axis at a constant Y (it runs along X); Location is its Y.
    /// </summary>
    public class GridLineY : GridLine
    {
        public GridLineY(Graphics.Vector2d first, Graphics.Vector2d secont, string label) : base(first, secont, label)
        {
        }

        public override double Location => FirstPoint.Y;
    }
}

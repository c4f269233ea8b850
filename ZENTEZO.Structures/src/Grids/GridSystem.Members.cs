namespace ZENTEZO.Structures.Grids
{
    public partial class GridSystem
    {
        /// <summary>
        /// A change of the grid system (from GridSystem.Repeat.cs, which is left out as a repeat).
        /// </summary>
        public delegate void GridSystemChanged();
    }
}

namespace ZENTEZO.Structures.Grids
{
    // Values the callers of Grid set and read under these names.
    public partial class Grid
    {
        public string GridName { get => Label; set => Label = value; }
    }
}

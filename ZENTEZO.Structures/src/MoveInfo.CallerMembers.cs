namespace ZENTEZO.Structures
{
    // Values the callers of MoveInfo set and read under these names.
    public partial class MoveInfo
    {
        public bool Rotatable { get; set; }

        /// <summary>
        /// How the object is moved.
        /// </summary>
        public CopyOperations.MoveMode Mode { get; set; }

        /// <summary>
        /// Records how the object moves and the points the move is taken from.
        /// </summary>
        public void Add(CopyOperations.MoveMode mode, object source, params Graphics.Vector3d[] points)
        {
            Mode = mode;
            Source = source;
            Points = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(Points ?? new Graphics.Vector3d[0], points));
        }
    }
}

namespace ZENTEZO.Structures
{
    public partial class MoveInfo
    {
        /// <summary>
        /// Whether the move tool offers a move along the second (Y) direction.
        /// </summary>
        public bool HasDeltaY { get; set; }
    }
}

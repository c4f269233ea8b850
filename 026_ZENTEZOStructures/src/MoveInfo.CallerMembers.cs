namespace ZENTEZO.Structures
{
    // Values the callers of MoveInfo set and read under these names.
    public partial class MoveInfo
    {
        public bool Rotatable { get; set; }
    }
}

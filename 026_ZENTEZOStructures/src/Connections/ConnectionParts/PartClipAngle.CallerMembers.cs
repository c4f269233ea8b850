namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    // Values the callers of PartClipAngle set and read under these names.
    public partial class PartClipAngle
    {
        public bool Disconnected { get; set; }

        public int Length { get; set; }
    }
}

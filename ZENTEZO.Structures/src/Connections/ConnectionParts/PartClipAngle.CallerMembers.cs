namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    // Values the callers of PartClipAngle set and read under these names.
    public partial class PartClipAngle
    {
        /// <summary>
        /// A disconnected angle is left out of its connection.
        /// </summary>
        public bool Disconnected { get => !IsEnable; set => IsEnable = !value; }

        public int Length { get; set; }
    }
}

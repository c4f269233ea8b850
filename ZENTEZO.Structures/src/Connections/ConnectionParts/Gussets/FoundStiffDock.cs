namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// Where a foundation stiffener stands: whether it is shown and how it is turned (degrees about
    /// X, Y and Z).
    /// </summary>
    public class FoundStiffDock
    {
        public bool Visible { get; set; } = true;

        public float RotationX { get; set; }
        public float RotationY { get; set; }
        public float RotationZ { get; set; }

        /// <summary>
        /// A copy turned further by the given angles.
        /// </summary>
        public FoundStiffDock GetRotatedPlate(float rx, float ry, float rz)
        {
            return new FoundStiffDock { Visible = Visible, RotationX = RotationX + rx, RotationY = RotationY + ry, RotationZ = RotationZ + rz };
        }
    }
}

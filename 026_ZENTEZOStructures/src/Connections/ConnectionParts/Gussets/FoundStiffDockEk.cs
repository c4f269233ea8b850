namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// Where an added foundation stiffener stands: whether it is shown and how it is turned
    /// (degrees about X, Y and Z).
    /// </summary>
    public class FoundStiffDockEk
    {
        public bool Visible { get; set; } = true;

        public float RotationX { get; set; }
        public float RotationY { get; set; }
        public float RotationZ { get; set; }

        /// <summary>
        /// Where its stiffener starts off the column axis, and how far it stands to the left of
        /// its direction.
        /// </summary>
        internal float ofset;
        internal float normalofset;

        /// <summary>
        /// A copy turned further by the given angles.
        /// </summary>
        public FoundStiffDockEk GetRotatedPlate(float rx, float ry, float rz)
        {
            return new FoundStiffDockEk { Visible = Visible, RotationX = RotationX + rx, RotationY = RotationY + ry, RotationZ = RotationZ + rz, ofset = ofset, normalofset = normalofset };
        }
    }
}

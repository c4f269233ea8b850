namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// Where an added foundation stiffener stands: whether it is shown and how it is turned
    /// (degrees about X, Y and Z).
    /// </summary>
    public class FoundStiffDockEk
    {
        /// <summary>
        /// Whether its stiffener is laid, and whether it holds the anchors' plate; a turned copy
        /// (GetRotatedPlate) reads and sets them on the dock it is turned from.
        /// </summary>
        public bool Visible { get => source?.Visible ?? visible; set { if (source == null) visible = value; else source.Visible = value; } }
        public bool IsAnchorPlate { get => source?.IsAnchorPlate ?? anchorPlate; set { if (source == null) anchorPlate = value; else source.IsAnchorPlate = value; } }
        bool visible = true, anchorPlate;
        FoundStiffDockEk source;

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
        /// A copy turned further by the given angles, its flags those of this dock.
        /// </summary>
        public FoundStiffDockEk GetRotatedPlate(float rx, float ry, float rz)
        {
            return new FoundStiffDockEk { source = source ?? this, RotationX = RotationX + rx, RotationY = RotationY + ry, RotationZ = RotationZ + rz, ofset = ofset, normalofset = normalofset };
        }
    }
}

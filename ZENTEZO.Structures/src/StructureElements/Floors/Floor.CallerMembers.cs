using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    // Values the callers of Floor set and read under these names.
    public partial class Floor
    {
        public Vector3d StartCoordinate { get; set; }

        /// <summary>
        /// The frame the floor is laid in (its section outline bounds the floor), and the columns
        /// standing on it.
        /// </summary>
        public Frames.Frame Frame { get; set; }

        public Frames.Frame[] SupportingDikFrames => ConnectedDikFrames ?? new Frames.Frame[0];

        /// <summary>
        /// The plan's turn the floors' deck sections are laid in (none unless set).
        /// </summary>
        public static Matrix4d TRROTATE { get; set; } = Matrix4d.Identity;
    }
}

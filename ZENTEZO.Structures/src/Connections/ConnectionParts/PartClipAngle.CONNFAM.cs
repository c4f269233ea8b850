using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    // Members the angle connections use on their clip angles.
    public partial class PartClipAngle
    {
        /// <summary>
        /// The column flange the angle is bolted to.
        /// </summary>
        public FrameFlange ParentColumnFlange { get; set; }

        /// <summary>
        /// True for the angle on the left of the beam web.
        /// </summary>
        public bool IsLeft { get; set; }

        public void Set(bool isleft)
        {
            IsLeft = isleft;
            Update();
        }
    }
}

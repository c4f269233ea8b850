using ZENTEZO.Structures.StructureElements.Frames;
using static ZENTEZO.Structures.Connections.Utility;

namespace ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates
{
    // Named full-depth shear plates of the beam-to-beam connections.
    public partial class PartShearPlateFullDepth
    {
        /// <summary>
        /// A shear plate made under the name on a face of the member: its thickness, its height
        /// across the member, its length (Width) along it from LengthOfset in from the member's
        /// end, WideOfset off the member's axis.
        /// </summary>
        public PartShearPlateFullDepth(string name, Frame frame, ReferanceSide side, bool iswelded, float thickness, double height, double length, float lengthofset, float wideofset) : this()
        {
            SetNamed(name, frame, side);
            Frame = frame;
            IsWelded = iswelded;
            Thickness = thickness;
            Height = height;
            Width = (float)length;
            LengthOfset = lengthofset;
            WideOfset = wideofset;
        }

        public bool IsWelded { get; set; }

        public float LengthOfset { get; set; }

        public float WideOfset { get; set; }

        /// <summary>
        /// The web of the member the plate is on.
        /// </summary>
        public FrameWebInfo Web => new FrameWebInfo(Frame);

        protected override void CreateInner()
        {
            if (PartName != null)
                LayOnMemberFace(Width, Height, LengthOfset, WideOfset);
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }
    }

    /// <summary>
    /// The web of a member: Lenght, its clear height between the flanges.
    /// </summary>
    public class FrameWebInfo
    {
        public FrameWebInfo(Frame frame)
        {
            var profile = new FrameProfileDetails(frame?.Section);
            Lenght = profile.Height - 2 * profile.Tf;
        }

        public double Lenght { get; }
    }
}

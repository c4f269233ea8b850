using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements
{
    public partial class FrameAxis
    {
        /// <summary>
        /// Local axes of the frame in global coordinates: 1 along the member, 2 up, 3 to the side.
        /// </summary>
        public Vector3d axis1_Forward, axis2_Up, axis3_Side;
    }
}

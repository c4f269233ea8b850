using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Shapes;

namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    /// <summary>
    /// Shares a shell load given on a surface shape out to the frame groups around the shape.
    /// </summary>
    internal static class EnforcedFrameLocalLoadPartition
    {
        /// <summary>
        /// frames: the frame groups of the shape that take a part of the load; none when the load
        /// is not on a shape or the shape has no frames yet.
        /// </summary>
        internal static void Load(SurfaceShape shape, ShellLoad load, out FrameGroup[] frames)
        {
            frames = shape?.SurfaceFrames ?? new FrameGroup[0];
        }
    }
}

using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameArray
{
    /// <summary>
    /// Zigzag array frame; its segment point override returns null, so callers must handle null.
    /// </summary>
    public class ArrayCaprazZigzag : ArrayFrame
    {
        protected override Vector3d[] GetSegmentPointsInner()
        {
            return null;
        }
    }
}

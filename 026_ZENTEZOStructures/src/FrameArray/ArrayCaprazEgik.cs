using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameArray
{
    /// <summary>
    /// Array frame whose segment points come from GetSegmentPointsInner, which returns null here.
    /// </summary>
    public partial class ArrayCaprazEgik : ArrayFrame
    {
        protected override Graphics.Vector3d[] GetSegmentPointsInner()
        {
            return null;
        }
    }
}

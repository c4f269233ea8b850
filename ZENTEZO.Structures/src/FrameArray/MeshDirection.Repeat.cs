/*
 * Holds a mesh direction as settable Start and End points, on the AutoSavable base type.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameArray
{
    public class MeshDirection : AutoSavable
    {
        public MeshDirection(Vector3d start, Vector3d end)
        {
        }

        public MeshDirection CreateCopy()
        {
            return null;
        }

        public Vector3d Start { get; set; }
        public Vector3d End { get; set; }
    }
}

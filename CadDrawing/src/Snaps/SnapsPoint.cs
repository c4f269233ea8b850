/*
 * Snap result tied to a drawing: the constructor assigns ParentDrawing, and IsFreePoint stays
 * false until set.
 */
using ZENTEZO.Graphics;

namespace CadDrawing.Snaps
{
    public partial class SnapsPoint
    {

        public bool IsFreePoint;
        public DrawingBase ParentDrawing;
        public SnapsPoint(Vector3d real,Vector3d project, Vector3d screen, DrawingBase parentdrawing)
        {
            this.ParentDrawing = parentdrawing;
        }
    }
}

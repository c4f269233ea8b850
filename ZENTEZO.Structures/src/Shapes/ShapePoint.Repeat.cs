/*
 * Point shape with an internal parameterless constructor, a constructor that takes a position, and
 * a copy that is built from this point's pos and order.
 */
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using CoreApi.Saving;

namespace ZENTEZO.Structures.Shapes
{
    public partial class ShapePoint : ShapeBase
    {
        internal ShapePoint()
        {
        }

        public ShapePoint(Vector3d pos)
        {
        }

        public ShapePoint CreateCopy()
        {
            // order is set through the initializer after construction from pos.
            return new ShapePoint(pos)
            {
                order = order
            };
        }

        public void TransForm(MatrixDG matrix)
        {
        }

        public override void CreateEntity()
        {
        }
    }
}

/*
 * A shape at a single Position, drawn as a point marker; its copy and transform both work on that
 * position.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using System.Linq;

namespace ZENTEZO.Structures.Shapes
{
    public partial class ShapePoint : ShapeBase
    {











        internal ShapePoint()
        {

        }
        public ShapePoint(Vector3d pos)
        {
            Position = pos;
        }





























        /// <summary>
        /// The copy carries only Position, not entity or selection state.
        /// </summary>
        public ShapePoint CreateCopy()
        {

            return new ShapePoint(Position);
        }






        public void TransForm(MatrixDG matrix)
        {
            Vector3d position = Position;
            Position = position.Transform(matrix);
        }





        /// <summary>
        /// Clears the old entities first, then sets one PointEntity at the position, drawn blue, at
        /// size 4 and on top.
        /// </summary>
        public override void CreateEntity()
        {
            base.CreateEntity();
            SetEntitity(new PointEntity { Location = (Vector3f)Position });
            foreach (var point in DrawingEntity.GetEntities().OfType<PointEntity>())
            {
                point.IsShowTopEntity = true;

                point.Size = 4;
                point.Color = System.Drawing.Color.Blue;
            }
        }
    }
}

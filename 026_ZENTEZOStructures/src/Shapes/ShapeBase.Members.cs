using Drawing.Entities;

namespace ZENTEZO.Structures.Shapes
{
    public partial class ShapeBase
    {
        /// <summary>
        /// The shape's entity group (SetEntitity creates it and adds to it).
        /// </summary>
        EntityGroup drawingEntity;

        /// <summary>
        /// The object refreshed when this shape changes (GetParentRefreshObject returns it).
        /// </summary>
        public object RefreshParent { get; set; }

        /// <summary>
        /// The structure the shape belongs to.
        /// </summary>
        public Structure Structure { get; set; }


        /// <summary>
        /// Takes over the other shape's position and refresh parent (copies call it).
        /// </summary>
        internal void copyparam(ShapeBase other)
        {
            Position = other.Position;
            RefreshParent = other.RefreshParent;
        }

    }
}

using Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.Shapes
{
    public partial class ShapeBase
    {
        /// <summary>
        /// The object refreshed when this shape changes (GetParentRefreshObject returns it).
        /// </summary>
        public object RefreshParent { get => parentobjectrefresh; set => parentobjectrefresh = value; }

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

    
        /// <summary>
        /// The order the shape's entities are drawn in.
        /// </summary>
        public int order;

        /// <summary>
        /// A copy of the shape of its own kind.
        /// </summary>
        ShapeBase CreateBasicCopy()
        {
            switch (this)
            {
                case ShapePoint point: return point.CreateCopy();
                case EdgeBase edge: return edge.CreateCopy();
                case SurfaceBase surface: return surface.CreateCopy();
                default: return (ShapeBase)MemberwiseClone();
            }
        }
}
}

namespace ZENTEZO.Structures.Shapes
{
    /// <summary>
    /// How an entity's faces are filled: here with one colour (SolidFill).
    /// </summary>
    public class FillType
    {
        protected FillType(System.Drawing.Color color)
        {
            Color = color;
        }

        public System.Drawing.Color Color { get; }

        public static FillType Solid(System.Drawing.Color? color) => new SolidFill(color.Value);

        public static explicit operator FillType(System.Drawing.Color color) => new SolidFill(color);
    }

    public class SolidFill : FillType
    {
        public SolidFill(System.Drawing.Color color) : base(color) { }
    }

    /// <summary>
    /// How an entity's edges are drawn: here in one colour (SolidLineFill).
    /// </summary>
    public class LineType : FillType
    {
        protected LineType(System.Drawing.Color color) : base(color) { }

        public static explicit operator LineType(System.Drawing.Color color) => new SolidLineFill(color);
    }

    public class SolidLineFill : LineType
    {
        public SolidLineFill(System.Drawing.Color color) : base(color) { }
    }

    static class ShapeEntityExtensions
    {
        /// <summary>
        /// The entity's edge and face colours as line and fill types.
        /// </summary>
        extension(Entity entity)
        {
            public FillType LineType
            {
                get => new SolidLineFill(entity.GetEdgeColor());
                set => entity.SetEdgeColor(value.Color);
            }

            public FillType FillType
            {
                get => new SolidFill(entity.GetColor());
                set => entity.SetColor(value.Color);
            }
        }

        public static void AddEntity(this EntityGroup group, Entity[] entities) => group.AddRange(entities);
    }
}

/*
 * Defines an Entity subtype for a point, with Location, Size and Color properties. It overrides
 * EntitType and GetEdgeIndex, which Entity declares abstract. It also overrides SetColor and
 * GetVertexBufer, and supplies an internal GetAllVertexBuffer.
 */
using OpenTK.Graphics.OpenGL;
using System.Runtime.CompilerServices;
using Color = System.Drawing.Color;
using ZENTEZO.Graphics.Drawing.Gl4;


namespace ZENTEZO.Graphics.Drawing.Entities
{
    public class PointEntity : Entity
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PointEntity()
        {
        }
        public Vector3f Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// The drawn size of the marker, in pixels.
        /// </summary>
        public float Size { get; set; }
        Color color;
        public Color Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Required, because EntitType is abstract in Entity.
        /// </summary>
        public override EntityType EntitType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override VertexFloatBuffer GetAllVertexBuffer()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetColor(Color renk)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector3f[] GetVertexBufer()
        {
            return null;
        }

        /// <summary>
        /// Required, because GetEdgeIndex is abstract in Entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] GetEdgeIndex()
        {
            return null;
        }
    }
}

/*
 * A point entity that reports EntityType.Point and keeps a settable Location; its colour, vertex
 * buffers and edge indices come back as default or null.
 */
using Drawing.Gl4;
using OpenTK.Graphics.OpenGL;
using ZENTEZO.Graphics;
using System.Drawing;

namespace Drawing.Entities
{
    public class PointEntity : Entity
    {
        /// <summary>
        /// Never assigned, so Color always reads default(Color).
        /// </summary>
        private Color eg;

        public PointEntity()
        {
        }

        public Vector3f Location { get; set; }

        public Color Color { get => eg; set { } }

        public override EntityType EntitType => EntityType.Point;

        internal override VertexFloatBuffer GetAllVertexBuffer()
        {
            return null;
        }

        public override void SetColor(Color renk)
        {
        }

        /// <summary>
        /// Returns null, like GetEdgeIndex and GetAllVertexBuffer, so callers must handle a null
        /// result.
        /// </summary>
        public override Vector3f[] GetVertexBufer()
        {
            return null;
        }

        public override int[] GetEdgeIndex()
        {
            return null;
        }
    }
}

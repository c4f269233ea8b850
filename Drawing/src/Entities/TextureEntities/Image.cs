/*
 * A TextureEntity subclass whose constructor takes an origin, two alignments, a colour, a texture
 * and a height and keeps none of them.
 */
using Drawing.Entities.SurfaceEntities;
using OpenTK.Graphics.OpenGL;
using ZENTEZO.Graphics;
using System.Drawing;

namespace Drawing.Entities.TextureEntities
{
    public class Image : TextureEntity
    {
        /// <summary>
        /// These fields are never assigned, so they keep their defaults.
        /// </summary>
        private VerticalAling verticalaling;
        private HorizontalAling horizontalaling;
        private float Height;

        public Image(Vector2d origin, HorizontalAling horaling, VerticalAling veraling, Color color, EntitiyTexture2d texture, float height)
        {

        }

        /// <summary>
        /// It is private and empty, and nothing in the class calls it.
        /// </summary>
        private void texturemapping()
        {
        }
    }
}

/*
 * A TextureEntity subclass taking four points, a colour and a texture, and storing none of them.
 */
using Drawing.Gl4;
using OpenTK.Graphics.OpenGL;
using ZENTEZO.Graphics;
using System.Drawing;

namespace Drawing.Entities.TextureEntities
{
    public class TexturedQuad : TextureEntity
    {
        public TexturedQuad(Vector3f p1, Vector3f p2, Vector3f p3, Vector3f p4, Color color, EntitiyTexture2d texture)
        {
        }
    }
}

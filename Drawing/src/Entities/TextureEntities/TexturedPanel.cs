/*
 * A TextureEntity subclass built from four points, a thickness and a texture; the constructor and
 * Update keep none of them.
 */
using Drawing.Gl4;
using OpenTK.Graphics.OpenGL;
using ZENTEZO.Graphics;

namespace Drawing.Entities.TextureEntities
{
    public class TexturedPanel : TextureEntity
    {
        public TexturedPanel(Vector3f p1, Vector3f p2, Vector3f p3, Vector3f p4, float t, EntitiyTexture2d texture)
        {
        }

        public void Update(Vector3f ps1, Vector3f ps2, Vector3f ps3, Vector3f ps4, float t)
        {
        }
    }
}

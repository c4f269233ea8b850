/*
 * A TextureEntity subclass whose constructor takes polygon points, a texture, a colour and
 * extrusion settings, and keeps none of them.
 */
using OpenTK.Graphics.OpenGL;
using ZENTEZO.Graphics;
using System.Drawing;

namespace Drawing.Entities.TextureEntities
{
    public class PolygonExturudeTexture : TextureEntity
    {
        /// <summary>
        /// delikler is a params array of point arrays, so callers may pass none.
        /// </summary>
        public PolygonExturudeTexture(Vector3f[] points, EntitiyTexture2d texture, Color renk, Vector3f? forcenormal, float t, float unitx, float unity, bool iscreateside = true, params Vector3f[][] delikler)
        {
        }
    }
}

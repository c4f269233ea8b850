using Drawing.Entities;

namespace ZENTEZO.Graphics.Drawing.Entities.TextureEntities
{
    /// <summary>
    /// One textured face of a planar outline: the texture runs along v1 and v2, one texture unit
    /// being unitx along v1 and unity along v2.
    /// </summary>
    public class PolygonTexture : TextureEntity
    {
        /// <summary>
        /// sectionpointsOffsett receives the texture coordinates of the outline points.
        /// </summary>
        public PolygonTexture(Vector3f[] points, Vector3f v1, Vector3f v2, Vector3f normal, EntitiyTexture2d texture, Vector3f[][] delikler, float unitx, float unity, bool isfront, out Vector2f[] sectionpointsOffsett)
        {
            this.texture = texture;
            Vertexs = points;
            sectionpointsOffsett = new Vector2f[points.Length];
            for (int i = 0; i < points.Length; i++)
                sectionpointsOffsett[i] = new Vector2f(points[i].Dot(v1) / unitx, points[i].Dot(v2) / unity);
        }
    }
}

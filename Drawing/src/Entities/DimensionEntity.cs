/*
 * A LinedEntity subclass whose constructor takes two points, an offset direction, a weight and an
 * offset, and keeps none of them.
 */
using ZENTEZO.Graphics;
using Drawing.Entities.LinedEntities;

namespace Drawing.Entities
{
    public class DimensionEntity : LinedEntity
    {
        public DimensionEntity(Vector3f p1, Vector3f p2, Vector3f ofsetdir, float weight, float ofset) 
        {

        }
    }
}

/*
 * Declares a LinedEntity subtype whose only member is a constructor taking three Vector3f values
 * and two floats.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;

namespace ZENTEZO.Graphics.Drawing.Entities
{
    public class DimensionEntity : LinedEntity
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DimensionEntity(Vector3f p1, Vector3f p2, Vector3f ofsetdir,float weight, float ofset)
        {
        }
    }
}

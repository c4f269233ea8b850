/*
 * Supplies a floor deck section whose DeckSection overrides return fixed results: null point
 * arrays for the section polygon and top, the default Vector3f as direction vector, and zero unit
 * area weight, whatever arguments are passed.
 */
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    public class DeckSectionFloor : DeckSection
    {
        public DeckSectionFloor()
        {
        }

        public override Vector3f[] GetSectionPolygonPoints(Vector3f p1, Vector3f p2, Vector3f Normal)
        {
            return null;
        }

        public override Vector3f[] GetSectionTopPoints(Vector3f p1, Vector3f p2, Vector3f Normal, float h)
        {
            return null;
        }

        public override Vector3f CalculateDirVector()
        {
            return default(Vector3f);
        }
        public override float GetUnitAreaWeight()
        {
            return 0;
        }
    }
}

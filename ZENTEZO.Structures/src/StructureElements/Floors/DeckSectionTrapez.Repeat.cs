/*
 * Declares a trapezoid deck section. It holds the shape values a1, a2, a and h and a direction
 * angle. Its overrides return no geometry: both outline methods give null, thickness and unit
 * weight give 0, and the direction vector is the default value.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Floors
{





    //DeckSectionTrapez
    public class DeckSectionTrapez : DeckSection
    {
        public float a1
        {
            get;set;
        }            
        public float a2
        {
            get;set;
        }
        public float a
        {
            get;set;
        }
        public float h
        {
            get;set;
        }

        /// <summary>
        /// Returns null for any points and normal, so a caller must check for null before it reads
        /// the outline.
        /// </summary>
        public override Vector3f[] GetSectionPolygonPoints(Vector3f p1, Vector3f p2, Vector3f Normal)
        {
            return null;
        }

        public override Vector3f[] GetSectionTopPoints(Vector3f p1, Vector3f p2, Vector3f Normal, float height)
        {
            return null;
        }

        public override float GetTotalThickness()
        {
            return 0;

        }

        public float DirAngle { get; set; }

        public override Vector3f CalculateDirVector()
        {
            return default;
        }

        public override float GetUnitAreaWeight()
        {
            return 0;
        }
    }
}

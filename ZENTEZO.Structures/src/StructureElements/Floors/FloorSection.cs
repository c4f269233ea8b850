/*
 * Declares an auto-saving abstract floor section that holds a concrete thickness, and a floor deck
 * section whose geometry members return no points and a default direction vector, and whose unit
 * area weight is a fixed 1.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Diagnostics.CodeAnalysis;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    public abstract partial class FloorSection : AutoSavable
    {
        public float TConcrete { get; set; }


        protected FloorSection()
        {

        }

    }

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
        /// <summary>
        /// Every deck floor reports a weight of 1 per unit area, whatever TConcrete holds.
        /// </summary>
        public override float GetUnitAreaWeight()
        {
            return 1f;
        }
    }
}

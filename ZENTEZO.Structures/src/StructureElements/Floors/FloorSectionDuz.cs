/*
 * Flat floor section with no fields of its own; its height and unit area weight come straight from
 * FloorSection.
 */
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    public class FloorSectionDuz : FloorSection
    {


        public override float GetFullFloorHeight()
        {
            return base.GetFullFloorHeight();
        }


        public override double GetUnitAreaWeight(LoadInfos loadinfo, FrameConcreteMaterial malzeme)
        {
            return base.GetUnitAreaWeight(loadinfo, malzeme);
        }

    }
}

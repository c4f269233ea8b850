using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    // Members the space trusses read that no file declared.
    public abstract partial class SpaceShapeBase
    {
        /// <summary>
        /// The group's frames under the element-list key.
        /// </summary>
        protected Frame[] GetFrames(string key)
        {
            return ElementList?.GetElements<Frame>(key) ?? new Frame[0];
        }

        /// <summary>
        /// The group's sheetings under the element-list key.
        /// </summary>
        protected Sheeting[] GetSheetings(string key)
        {
            return ElementList?.GetElements<Sheeting>(key) ?? new Sheeting[0];
        }
    }
}

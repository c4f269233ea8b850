using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements;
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

        /// <summary>
        /// Lays the group's members again on its regions.
        /// </summary>
        public void Update()
        {
            UpdateStructureGroups();
        }

        /// <summary>
        /// The elements the group is made of.
        /// </summary>
        public GroupSchema Schema { get; set; } = new GroupSchema();

        /// <summary>
        /// Keeps the section's sheeting among the group's elements under the key.
        /// </summary>
        protected void AddFrameSheeting(string key, SheetingSection section)
        {
            ElementList.AddElements(new StructureElement[] { section.Sheeting }, key);
        }
    }

    /// <summary>
    /// The structure elements a group is made of.
    /// </summary>
    public class GroupSchema
    {
        public List<StructureElement> StructElements { get; } = new List<StructureElement>();
    }
}

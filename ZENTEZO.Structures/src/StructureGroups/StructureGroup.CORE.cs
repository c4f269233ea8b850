using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.StructureGroups
{
    // Members of StructureGroup that the model (Structure) and its elements use.
    public partial class StructureGroup
    {
        /// <summary>
        /// The set of groups this group was made together with (a group and its copies).
        /// </summary>
        public StructureGroupSet Group { get; set; }

        /// <summary>
        /// The group's name as the groups are sorted by it.
        /// </summary>
        public string GroupName => Name;

        /// <summary>
        /// Sections listed for the group in its last design (cleared with the design data).
        /// </summary>
        public List<string> ListedSectionForLastDesing { get; } = new List<string>();

        /// <summary>
        /// Design result of the group's critical section in its last design.
        /// </summary>
        public object CriticSectionDesingResult { get; set; }

        /// <summary>
        /// Takes the element out of the group's element lists.
        /// </summary>
        public void RemoveStructureElement(StructureElement element)
        {
            if (ElementList == null) return;
            foreach (var part in ElementList.AllLists)
            {
                if (part.Elements != null && part.Elements.Contains(element))
                    part.Elements = part.Elements.Where(d => d != element).ToArray();
            }
        }
    }

    /// <summary>
    /// Groups made together (a group and its copies), within the set above them, on a story.
    /// </summary>
    public class StructureGroupSet
    {
        public List<StructureGroup> StructureGroupList { get; } = new List<StructureGroup>();

        public StructureGroupSet Group { get; set; }

        public Story Story { get; set; }
    }
}

using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.Updaters
{
    public static class StructureGroupUpdater
    {
        /// <summary>
        /// Each group rebuilds its members from its parameters.
        /// </summary>
        internal static void FullUpdateWithStructureGroups(StructureGroup[] groups)
        {
            foreach (var group in groups)
                group.UpdateStructureGroups();
        }
    }
}

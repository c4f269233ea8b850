using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.Updaters;

namespace ZENTEZO.Editor
{
    /// <summary>
    /// The program's main window. Until it comes in its own issue, it holds only what the editors
    /// call: the groups an editor has shown, which its Update button rebuilds.
    /// </summary>
    public partial class StructuralDesignMainWindow : Window
    {
        static readonly List<StructureGroup> structuralobjects = new List<StructureGroup>();

        /// <summary>
        /// Records the groups an editor shows, once each, for the next UpdateStructuralObjects.
        /// </summary>
        public static void AddStructuralObjects(params StructureGroup[] groups)
        {
            foreach (var group in groups)
                if (!structuralobjects.Contains(group))
                    structuralobjects.Add(group);
        }

        /// <summary>
        /// Rebuilds every recorded group from its parameters, updates what depends on them, and
        /// forgets them.
        /// </summary>
        public static void UpdateStructuralObjects()
        {
            var groups = structuralobjects.ToArray();
            structuralobjects.Clear();
            foreach (var group in groups)
                group.UpdateStructureGroups();
            Updater.UpdateObjectTree(groups.Cast<object>().ToArray());
        }
    }
}

using ZENTEZO.Structures.StructureElements;
using System.Linq;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.ConcreteRebar;

namespace ZENTEZO.Structures.Updaters
{
    public static class Updater
    {
        static bool inupdate = false;
        static object lastkeyobject = null;
        static bool updatestate;
        public static bool EnableCompoundUpdate = true;
        public static bool IsFullDisable = false;
        static Updater()
        {
            EnableUpdate = true;
        }
        public static void ResetUpdater()
        {
            inupdate = false;
            lastkeyobject = null;
            updatestate = true;
        }
        /// <summary>
        /// Stops the tree updates until EnableUpdateTree is called with the key returned here;
        /// a nested call gets null and does not end the pause.
        /// </summary>
        public static object DisableUpdateTree()
        {
            if (lastkeyobject != null) return null;
            lastkeyobject = new object();
            updatestate = false;
            return lastkeyobject;
        }
        public static void EnableUpdateTree(object key)
        {
            if (key == null || key != lastkeyobject) return;
            lastkeyobject = null;
            updatestate = true;
        }
        public static void EnableDisableUpdateTreeForce(bool value)
        {
            lastkeyobject = null;
            updatestate = value;
        }
        public static bool EnableUpdate
        {
            get => updatestate && !IsFullDisable;
            set
            {
                updatestate = value;
#if CLOUDAPI
                inupdate = !value;
#endif
            }
        }

        public static void UpdateObjectTree(params RebarBase[] rebarbase)
        {
            var arr = rebarbase.Select(x => x.Parent).Distinct().ToArray();
            Updater.UpdateObjectTree(arr);
        }

        public static void UpdateObjectTree(StructureBaseElement updatedobject)
        {
            Updater.UpdateObjectTree(new object[] { updatedobject });
        }

        public static void UpdateObjectTree(ConnectionElement updatedobject)
        {
            Updater.UpdateObjectTree(new object[] { updatedobject });
        }

        public static void UpdateObjectTree(Grid updatedobject)
        {
            Updater.UpdateObjectTree(new object[] { updatedobject });
        }

        public static void UpdateObjectTree(Story updatedobject)
        {
            Updater.UpdateObjectTree(new object[] { updatedobject });
        }

        /// <summary>
        /// Updates the changed objects and everything that depends on them: the details on a
        /// changed element and the elements they join, the groups that share its elements, in
        /// the order of the priority sorter (members, details, groups).
        /// </summary>
        public static void UpdateObjectTree(object[] updatedobjects, bool forceupdate = false)
        {
            if (updatedobjects == null || updatedobjects.Length == 0) return;
            if (!forceupdate && !EnableUpdate) return;
            var objects = UpdateNonStructureObjects(ConvertDetailElementAndInterface_parntrefresh(updatedobjects));
            var baseelements = objects.OfType<StructureBaseElement>().ToArray();
            if (baseelements.Length == 0) return;
            if (inupdate)
            {
                // Called from the finders while a tree is being updated: these objects only.
                foreach (var item in new ElementPrioritySorter(baseelements).Sort())
                    item.UpdateForUpdater();
                return;
            }
            inupdate = true;
            try
            {
                var stack = new UpdateStack(baseelements);
                // The groups handed are laid again, as those reached through a changed member are.
                StructureGroupUpdater.FullUpdateWithStructureGroups(stack.Groups);
                stack.Add(ElementEffectedFinder.FindElementEffectedObjects(stack.Elements));
                stack.Add(DetailEffectedFinder.FindDetailEffectedObjects(stack.Details));
                stack.Add(GroupEffectedFinder.FindGroupEffectedObjects(stack.Groups));
                if (EnableCompoundUpdate)
                    stack.Add(new UpdateStack(StructureTreeFinder.FindStructureTreeLoop(stack.Elements)));
                var sorted = new ElementPrioritySorter(stack.GetAll().OfType<StructureBaseElement>().ToArray()).Sort();
                foreach (var item in sorted)
                    item.UpdateForUpdater();
                foreach (var item in sorted)
                    item.UpdateAfterUpdate();
                // A rebuilt group hands its new members to the model.
                foreach (var group in sorted.OfType<StructureGroup>())
                    group.Structure?.UpdateGroupElements(group);
            }
            finally
            {
                inupdate = false;
            }
        }

        /// <summary>
        /// An object that names a parent to refresh (a rebar, a connection part) is updated
        /// through that parent.
        /// </summary>
        private static object[] ConvertDetailElementAndInterface_parntrefresh(object[] objects)
        {
            return objects.Where(o => o != null)
                .Select(o => o is IContainParentObjectRefresh refresh ? refresh.GetParentRefreshObject() ?? o
                    : o is ConnectionElement part && part.ParentConnection != null ? part.ParentConnection : o)
                .Distinct().ToArray();
        }
        /// <summary>
        /// Grids and stories are updated in their grid system; the other objects are returned.
        /// </summary>
        private static object[] UpdateNonStructureObjects(object[] objects)
        {
            updategridstory(objects.Where(o => o is Grid || o is Story).ToArray());
            return objects.Where(o => !(o is Grid || o is Story)).ToArray();
        }

        private static void updategridstory(object[] gridstory)
        {
            var systems = gridstory.OfType<Grid>().Select(g => g.GridSytem)
                .Concat(gridstory.OfType<Story>().Select(s => s.GridSytem)).Where(g => g != null).Distinct();
            foreach (var system in systems)
                system.UpdateGridSystem();
        }

        /// <summary>
        /// Element,Group ve Detay elamanları içeriyordur
        /// </summary>
        /// <param name="objects"></param>
        /// <returns></returns>
        internal static IDrawingPart[] ExtractIdrawing(object[] objects)
        {
            return new UpdateStack(objects).GetAllIdrawing();
        }
    }
}

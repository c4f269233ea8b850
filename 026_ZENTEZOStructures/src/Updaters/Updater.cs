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
        }
        public static object DisableUpdateTree()
        {
            return null;
        }
        public static void EnableUpdateTree(object key)
        {
        }
        public static void EnableDisableUpdateTreeForce(bool value)
        {
        }
        public static bool EnableUpdate
        {
            get => true;
            set
            {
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

        public static void UpdateObjectTree(object[] updatedobjects, bool forceupdate = false)
        {
            return;
        }

        private static object[] ConvertDetailElementAndInterface_parntrefresh(object[] objects)
        {
            return null;
        }
        private static object[] UpdateNonStructureObjects(object[] objects)
        {
            return null;
        }

        private static void updategridstory(object[] gridstory)
        {
        }

        /// <summary>
        /// Element,Group ve Detay elamanları içeriyordur
        /// </summary>
        /// <param name="objects"></param>
        /// <returns></returns>
        internal static IDrawingPart[] ExtractIdrawing(object[] objects)
        {
            return null;
        }
    }
}

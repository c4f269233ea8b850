using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.DataBases;

namespace ZENTEZO.Structures.DataBases
{
    public class BoltAssemblyDataBase
    {

        static BoltAssembly[] materiasls;
        /// <summary>
        /// This runs once, on first use. Attributed load methods run before LoadDataBase.
        /// </summary>
        static BoltAssemblyDataBase()
        {
            AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            LoadDataBase();
        }
        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {
        }

        public static BoltAssembly[] Assemlies
        {
            get
            {
                return materiasls;
            }
            set
            {
                materiasls = value;
            }
        }
        /// <summary>
        /// This matches on Category. A miss returns a new empty BoltAssembly, never null.
        /// </summary>
        public static BoltAssembly GetBoltAssembly(string name)
        {
            for (int i = 0; i < materiasls.Length; i++)
            {
                if (materiasls[i].Category == name)
                {
                    return materiasls[i];
                }
            }
            return new BoltAssembly();
        }
    }
}

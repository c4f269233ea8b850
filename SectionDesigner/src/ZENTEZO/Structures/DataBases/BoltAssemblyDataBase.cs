/*
 * Builds one BoltAssembly for each bolt group of BoltDataBase and keeps them in a static array.
 * Each assembly is tied to its group's nut and washer groups and to the property classes of the
 * first bolt material group. Reading those two databases runs their static constructors, so they
 * load before this one. The lookup walks the array and falls back to a new empty assembly.
 */
using System.Linq;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.DataBases;

namespace ZENTEZO.Structures.DataBases
{
    public class BoltAssemblyDataBase
    {

        static BoltAssembly[] materiasls;
        static BoltAssemblyDataBase()
        {
            AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            LoadDataBase();
        }
        /// <summary>
        /// One assembly for each bolt group, with its nuts and washers and the bolt grades.
        /// </summary>
        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {
            // While the array is set, a repeat call does nothing, whoever makes it.
            if (materiasls != null) return;
            materiasls = BoltDataBase.Groups.Select(g => new BoltAssembly { Name = g.Code, BoltDataBase = g, Nut1DataBase = g.Nut1DataBase, Nut2DataBase = g.Nut2DataBase,
                BoltWasherDataBase = g.BoltWasherDataBase, NutWasherDataBase1 = g.NutWasherDataBase, NutWasherDataBase2 = g.Nut2WasherDataBase,
                BoltMaterials = BoltMaterialDataBase.Groups[0].Materials }).ToArray();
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
        public static BoltAssembly GetBoltAssembly(string name)
        {
            // Matches on Category and the first match wins. With no match a new BoltAssembly is
            // returned, never null.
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

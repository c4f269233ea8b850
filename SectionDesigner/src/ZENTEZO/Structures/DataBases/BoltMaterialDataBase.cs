/*
 * Holds the bolt property classes of ISO 898-1 as one static material group, and finds a material
 * by group code and name. The static constructor loads the table once. Each material gets the
 * group's code as its standard and a link back to the group.
 */
using System.Linq;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DataBases
{
    public class BoltMaterialDataBase
    {
        static BoltMaterialGroup[] materialsgroup;
        static BoltMaterialDataBase()
        {
            AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            LoadDataBase();
        }
        /// <summary>
        /// The property classes of ISO 898-1.
        /// </summary>
        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {
            // Once the array is set, a second call keeps the loaded table.
            if (materialsgroup != null) return;
            var group = new BoltMaterialGroup { Code = "ISO 898-1" };
            group.Materials = new[] { "4.6", "4.8", "5.6", "5.8", "6.8", "8.8", "10.9" }.Select(n => new BoltMaterial(n) { Standard = group.Code, DataBase = group }).ToArray();
            materialsgroup = new[] { group };
        }

        public static BoltMaterialGroup[] Groups
        {
            get
            {
                return materialsgroup;
            }
            set
            {
                materialsgroup = value;
            }
        }

        /// <summary>
        /// Scans each group whose Code equals group, then that group's materials by Name, and the
        /// first match wins. With no match the result is a new BoltMaterial, not null, so a null
        /// check can't detect a miss.
        /// </summary>
        public static BoltMaterial GetBoltMaterial(string group, string name)
        {
            foreach (BoltMaterialGroup item in materialsgroup)
            {
                if (item.Code == group)
                {
                    foreach (BoltMaterial bp in item.Materials)
                    {
                        if (bp.Name == name)
                        {
                            return bp;
                        }

                    }
                }
            }
            return new BoltMaterial();
        }

        
    }
    public class BoltMaterialGroup
    {
        private string code;
        private BoltMaterial[] materials;

        public string Code { get => code; set => code = value; }
        public BoltMaterial[] Materials { get => materials; set => materials = value; }
    }
}

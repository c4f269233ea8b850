using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DataBases
{
    public class BoltMaterialDataBase
    {
        static BoltMaterialGroup[] materialsgroup;
        /// <summary>
        /// This runs once, on first use. Attributed load methods run before LoadDataBase.
        /// </summary>
        static BoltMaterialDataBase()
        {
            AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            LoadDataBase();
        }
        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {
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
        /// Groups must be set first. Each entry in the matched group is cast to BoltMaterial during
        /// iteration. The first name match wins, and a miss returns a new default BoltMaterial
        /// instead of null.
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

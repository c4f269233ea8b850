using CoreApi.AutoSaving;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DataBases
{
    public class RebarMaterialDataBase
    {
        static RebarMaterial[] rebars;


        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {

        }

        /// <summary>
        /// The static constructor runs once, on first use of the type. It runs the attributed load
        /// methods before LoadDataBase.
        /// </summary>
        static RebarMaterialDataBase()
        {
            AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            LoadDataBase();
        }
        public static RebarMaterial s220;
        public static RebarMaterial s420;
        public static RebarMaterial s500;


        /// <summary>
        /// The stored array is returned without a copy, so every caller shares it.
        /// </summary>
        public static RebarMaterial[] RebarMaterials
        {
            get
            {
                return rebars;
            }
        }

    }
    public class FrameMaterialDataBase
    {
        static FrameMaterialGroup[] framematerialgroups;

        /// <summary>
        /// This runs once, on first use. The attributed load methods run first, then LoadDataBase.
        /// </summary>
        static FrameMaterialDataBase()
        {
            AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            LoadDataBase();
        }
        public static bool IsExistSameName(FrameMaterial material)
        {
            return true;
        }

        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {
        }

        public static FrameMaterialGroup[] Groups
        {
            get
            {
                return framematerialgroups;
            }
            set
            {
                framematerialgroups = value;
            }
        }

        /// <summary>
        /// Groups must be set before any lookup. Every material in the matched group must be a T,
        /// because foreach casts each element and throws InvalidCastException on the first that is
        /// not. Returns null when nothing matches.
        /// </summary>
        public static T GetFrameMaterial<T>(string group, string name) where T:FrameMaterial
        {
            foreach (FrameMaterialGroup item in framematerialgroups)
            {
                if (item.Code == group)
                {
                    foreach (T bp in item.Materials)
                    {
                        if (bp.Name == name)
                        {
                            return bp;
                        }

                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Group code and name use ordinal, case-sensitive string equality. The first match wins,
        /// and later duplicates are never returned.
        /// </summary>
        public static FrameMaterial GetFrameMaterial(string group, string name)
        {
            foreach (FrameMaterialGroup item in framematerialgroups)
            {
                if (item.Code == group)
                {
                    foreach (FrameMaterial bp in item.Materials)
                    {
                        if (bp.Name ==name)
                        {
                            return bp;
                        }

                    }
                }
            }
            return null;
        }
        /// <summary>
        /// foreach casts each material in the matched group to FrameSteelMaterial, so a non-steel
        /// entry throws.
        /// </summary>
        public static FrameSteelMaterial GetFrameSteelMaterial(string group, string name)
        {
            foreach (FrameMaterialGroup item in framematerialgroups)
            {
                if (item.Code == group)
                {
                    foreach (FrameSteelMaterial bp in item.Materials)
                    {
                        if (bp.Name == name)
                        {
                            return bp;
                        }

                    }
                }
            }
            return null;
        }
        /// <summary>
        /// A non-concrete entry in the matched group throws InvalidCastException during iteration.
        /// </summary>
        public static FrameConcreteMaterial GetFrameConcreteMaterial(string group, string name)
        {
            foreach (FrameMaterialGroup item in framematerialgroups)
            {
                if (item.Code == group)
                {
                    foreach (FrameConcreteMaterial bp in item.Materials)
                    {
                        if (bp.Name == name)
                        {
                            return bp;
                        }

                    }
                }
            }
            return null;
        }
    }
    public class FrameMaterialGroup : AutoSavable
    {
        private string code;
        private FrameMaterial[] materials;

        public string Code { get => code; set => code = value; }
        public FrameMaterial[] Materials { get => materials; set => materials = value; }
    }
}

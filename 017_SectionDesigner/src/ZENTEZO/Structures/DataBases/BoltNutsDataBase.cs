using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.Bolts;

namespace ZENTEZO.Structures.DataBases
{
    public class NutDataBase
    {
        static NutGroup[] nutgroups;

        /// <summary>
        /// This runs once, on first use. Attributed load methods run before LoadDataBase.
        /// </summary>
        static NutDataBase()
        {
            AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            LoadDataBase();
        }
        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {
        }
        public static NutGroup[] Groups
        {
            get
            {
                return nutgroups;
            }
            set
            {
                nutgroups = value;
            }
        }

        /// <summary>
        /// The first group with an equal Code is returned. A miss yields a new empty NutGroup,
        /// never null.
        /// </summary>
        public static NutGroup GetNutGroup(string name)
        {
            foreach (NutGroup item in nutgroups)
            {
                if (item.Code == name)
                {
                    return item;
                }
            }
            return new NutGroup();
        }

    }
    public class NutGroup
    {

        private string code;
        private Nut[] nuts;

        public string Code { get => code; set => code = value; }
        public Nut[] Nuts { get => nuts; set => nuts = value; }

        /// <summary>
        /// Size name of each nut, parallel to Nuts.
        /// </summary>
        public string[] SizeNames { get; set; }
    }
}

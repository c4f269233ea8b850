using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.Bolts;

namespace ZENTEZO.Structures.DataBases
{
    public class BoltDataBase
    {
        static BoltGroup[] boltsgroups;
        /// <summary>
        /// This runs once, on first use. Attributed load methods run before LoadDataBase.
        /// </summary>
        static BoltDataBase()
        {
            AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            LoadDataBase();
        }
        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {
        }

        private static void fill_dişdibiçapı(Bolt w)
        {
        }
        public static BoltGroup[] Groups
        {
            get
            {
                return boltsgroups;
            }
            set
            {
                boltsgroups = value;
            }
        }
        /// <summary>
        /// A miss returns a new empty BoltGroup, never null. Callers cannot detect a miss with a
        /// null check.
        /// </summary>
        public static BoltGroup GetBoltGroup(string name)
        {
            foreach (BoltGroup item in boltsgroups)
            {
                if (item.Code==name )
                {
                    return item;
                }
            }
            return new BoltGroup();
        }

    }
    public class BoltGroup
    {
        private string code;
        private Bolt[] bolts;

        public string Code { get => code; set => code = value; }
        public Bolt[] Bolts { get => bolts; set => bolts = value; }

        /// <summary>
        /// Size name of each bolt, parallel to Bolts.
        /// </summary>
        public string[] SizeNames { get; set; }

        /// <summary>
        /// The nut and washer groups used with this bolt group.
        /// </summary>
        public NutGroup Nut1DataBase { get; set; }
        public NutGroup Nut2DataBase { get; set; }
        public WasherGroup BoltWasherDataBase { get; set; }
        public WasherGroup NutWasherDataBase { get; set; }
        public WasherGroup Nut2WasherDataBase { get; set; }
    }
}

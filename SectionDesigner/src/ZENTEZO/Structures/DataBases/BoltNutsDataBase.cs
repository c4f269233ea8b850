/*
 * Holds the ISO 4032 hexagon nuts as one static nut group and finds a group by its code.
 * BoltDataBase fetches this group for its nuts. Each row of the size table becomes one Nut linked
 * back to the group, and the group's SizeNames list runs parallel to Nuts.
 */
using System.Linq;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.Bolts;

namespace ZENTEZO.Structures.DataBases
{
    public class NutDataBase
    {
        static NutGroup[] nutgroups;

        static NutDataBase()
        {
            AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            LoadDataBase();
        }
        /// <summary>
        /// The hexagon nuts of ISO 4032 (M12 to M36, mm): height m, across flats s, across
        /// corners e.
        /// </summary>
        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {
            // Once the array is set, a second call leaves the loaded group in place.
            if (nutgroups != null) return;
            var group = new NutGroup { Code = "ISO 4032" };
            // d, m, s, e
            var rows = new[,] { { 12, 10.8f, 18, 20.03f }, { 14, 12.8f, 21, 23.36f }, { 16, 14.8f, 24, 26.75f }, { 20, 18, 30, 32.95f },
                { 22, 19.4f, 34, 37.29f }, { 24, 21.5f, 36, 39.55f }, { 27, 23.8f, 41, 45.2f }, { 30, 25.6f, 46, 50.85f }, { 36, 31, 55, 60.79f } };
            // Makes one Nut per table row, each pointing back at the group. For example, rows[i,
            // 0] = 12 gives the name M12, and rows[i, 1] gives the height.
            group.Nuts = Enumerable.Range(0, rows.GetLength(0)).Select(i => new Nut { Name = "M" + rows[i, 0], Height = rows[i, 1], AcrossFlats = rows[i, 2], CornerWidth = rows[i, 3], DataBase = group }).ToArray();
            group.SizeNames = group.Nuts.Select(n => n.Name).ToArray();
            nutgroups = new[] { group };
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
        /// Returns the first group whose Code equals name. Otherwise it returns a new empty
        /// NutGroup, whose Nuts and SizeNames are null.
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

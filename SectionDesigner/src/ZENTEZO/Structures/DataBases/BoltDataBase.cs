using System.Collections.Generic;
using System.Linq;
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
        /// <summary>
        /// The hexagon head bolts of ISO 4014 (M12 to M36, mm): head height k, across flats s,
        /// across corners e, thread length 2d + 6, the preferred lengths, the normal hole of
        /// EN 1090-2 (d + 1 to M14, d + 2 to M24, d + 3 above); nuts of ISO 4032 and washers of
        /// ISO 7089 under the bolt and the nuts.
        /// </summary>
        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {
            if (boltsgroups != null) return;
            var group = new BoltGroup { Code = "ISO 4014" };
            var lengths = new float[] { 30, 35, 40, 45, 50, 55, 60, 65, 70, 75, 80, 90, 100, 110, 120, 130, 140, 150, 160, 180, 200 };
            // d, k, s, e
            var rows = new[,] { { 12, 7.5f, 18, 20.03f }, { 14, 8.8f, 21, 23.36f }, { 16, 10, 24, 26.75f }, { 20, 12.5f, 30, 33.53f },
                { 22, 14, 34, 37.72f }, { 24, 15, 36, 39.98f }, { 27, 17, 41, 45.2f }, { 30, 18.7f, 46, 50.85f }, { 36, 22.5f, 55, 60.79f } };
            var bolts = new Bolt[rows.GetLength(0)];
            for (int i = 0; i < bolts.Length; i++)
            {
                float d = rows[i, 0];
                bolts[i] = new Bolt { Name = "M" + d, Diameter = d, HeadHeight = rows[i, 1], AcrossFlats = rows[i, 2], CornerWidth = rows[i, 3],
                    ThreadLength = 2 * d + 6, Lengths = lengths, CutDiameter = d + (d <= 14 ? 1 : d <= 24 ? 2 : 3), DataBase = group };
                fill_dişdibiçapı(bolts[i]);
            }
            group.Bolts = bolts;
            group.SizeNames = bolts.Select(b => b.Name).ToArray();
            group.Nut1DataBase = group.Nut2DataBase = NutDataBase.GetNutGroup("ISO 4032");
            group.BoltWasherDataBase = group.NutWasherDataBase = group.Nut2WasherDataBase = WasherDataBase.GetWasherGroup("ISO 7089");
            boltsgroups = new[] { group };
        }

        /// <summary>
        /// The thread's minor diameter d3 = d − 1.22687 P of the coarse pitch P of ISO 261.
        /// </summary>
        private static void fill_dişdibiçapı(Bolt w)
        {
            var pitch = new Dictionary<float, float> { { 12, 1.75f }, { 14, 2 }, { 16, 2 }, { 20, 2.5f }, { 22, 2.5f }, { 24, 3 }, { 27, 3 }, { 30, 3.5f }, { 36, 4 } };
            if (pitch.TryGetValue(w.Diameter, out var p))
                w.d_dişdibi = (float)(w.Diameter - 1.22687 * p);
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

/*
 * Holds the standard materials as static tables. RebarMaterialDataBase keeps three reinforcing
 * steel grades. FrameMaterialDataBase keeps frame materials in three groups: steel of EN 10025,
 * steel of ASTM and concrete of TS 500. Each class's static constructor loads its table once
 * behind a null check, and every frame material is then linked back to its group. The frame
 * lookups search for a group by Code, then a material by Name, and return null on a miss.
 */
using System;
using System.Linq;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DataBases
{
    public class RebarMaterialDataBase
    {
        static RebarMaterial[] rebars;


        /// <summary>
        /// The reinforcing steel grades of TS 708 (S220, S420, S500): fyk and Es in N/mm².
        /// </summary>
        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {
            if (rebars != null) return;
            // The grades are also kept in public static fields, so callers can reach one without
            // searching the array.
            s220 = new RebarMaterial { Name = "S220", fyk = 220, E = 200000 };
            s420 = new RebarMaterial { Name = "S420", fyk = 420, E = 200000 };
            s500 = new RebarMaterial { Name = "S500", fyk = 500, E = 200000 };
            rebars = new[] { s220, s420, s500 };
        }

        static RebarMaterialDataBase()
        {
            AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            LoadDataBase();
        }
        public static RebarMaterial s220;
        public static RebarMaterial s420;
        public static RebarMaterial s500;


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

        static FrameMaterialDataBase()
        {
            AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            LoadDataBase();
        }
        public static bool IsExistSameName(FrameMaterial material)
        {
            return true;
        }

        /// <summary>
        /// The standard grades: structural steel of EN 10025 (group 0) and ASTM (group 1), and
        /// concrete classes of TS 500 (group 2); E in N/mm², unit weight in kN/m³.
        /// </summary>
        [AutoLoadedCommand]
        internal static void LoadDataBase()
        {
            if (framematerialgroups != null) return;
            var en = new FrameMaterialGroup { Code = "EN 10025", Materials = new FrameMaterial[] {
                Steel("S235", 235, 360), Steel("S275", 275, 430), Steel("S355", 355, 510) } };
            var astm = new FrameMaterialGroup { Code = "ASTM", Materials = new FrameMaterial[] {
                Steel("A36", 250, 400), Steel("A572 Gr50", 345, 450) } };
            // Ec = 3250 √fck + 14000 (TS 500); unit weights 25 kN/m³ for concrete, 78.5 kN/m³ for
            // steel.
            var ts500 = new FrameMaterialGroup { Code = "TS 500", Materials = new[] { 20, 25, 30, 35, 40 }
                .Select(fck => (FrameMaterial)new FrameConcreteMaterial((float)(3250 * Math.Sqrt(fck) + 14000), 0.2f, 25, 1e-5f, "C" + fck)).ToArray() };
            // Group order fixes the indices the summary gives: 0 is EN, 1 is ASTM and 2 is TS 500.
            // For C25 the modulus is 3250 × 5 + 14000 = 30250 N/mm², and FrameConcreteMaterial.fck
            // turns that back into 25.
            framematerialgroups = new[] { en, astm, ts500 };
            // The materials are built before their group objects exist, so the DataBase back link
            // is set here. GetDataBaseId reads DataBase.Code and needs it.
            foreach (var group in framematerialgroups)
                foreach (var material in group.Materials)
                    material.DataBase = group;
        }

        /// <summary>
        /// Every database steel shares E = 210000, ν = 0.3, unit weight 78.5 and expansion 1.2e-5.
        /// Only fy and fu differ; S355, for example, gets 355 and 510.
        /// </summary>
        static FrameMaterial Steel(string name, float fy, float fu)
        {
            return new FrameSteelMaterial(210000, 0.3f, 78.5f, 1.2e-5f, name) { fy = fy, fu = fu };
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
        /// Precondition: every material the loop reaches in a matching group must be a T. The
        /// foreach casts each one, and a mismatch throws InvalidCastException rather than returning
        /// null.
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
        /// Same search without a cast. The first match across groups with that Code wins, and a
        /// miss returns null.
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
        /// Casts like GetFrameMaterial&lt;T&gt;, so it suits groups of steels only, such as EN
        /// 10025 or ASTM.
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
        /// Casts each material to FrameConcreteMaterial, so it suits the TS 500 group, e.g. ("TS
        /// 500", "C30").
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
    /// <summary>
    /// A code plus its frame materials. Unlike the bolt and nut groups, it derives from
    /// AutoSavable.
    /// </summary>
    public class FrameMaterialGroup : AutoSavable
    {
        private string code;
        private FrameMaterial[] materials;

        public string Code { get => code; set => code = value; }
        public FrameMaterial[] Materials { get => materials; set => materials = value; }
    }
}

/*
 * Builds an in-memory table of weld filler metals when WeldMaterialDataBase is first used: one EN
 * ISO 2560 group of five materials, each linked back to that group. Callers can read or replace
 * the table through Groups, and can find a material by group code and material name.
 */
using System.Linq;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DataBases
{
    public class WeldMaterialDataBase
    {
        static WeldMaterialGroup[] db;
        static WeldMaterialDataBase()
        {
            LoadDataBase();
        }
        /// <summary>
        /// The filler metals of EN ISO 2560 (group 0), named by their strength class.
        /// </summary>
        internal static void LoadDataBase()
        {
            // Unlike the washer table, nothing here checks for an existing table. Every call
            // builds a fresh group and replaces db, discarding anything assigned through Groups.
            var group = new WeldMaterialGroup { Code = "EN ISO 2560" };
            // Each strength-class string is passed to the WeldMaterial constructor, and the
            // resulting material is linked to the new group.
            group.Materials = new[] { "E35", "E38", "E42", "E46", "E50" }.Select(n => new WeldMaterial(n) { DataBase = group }).ToArray();
            db = new[] { group };
        }

        public static WeldMaterialGroup[] Groups
        {
            get
            {
                return db;
            }
            set
            {
                db = value;
            }
        }

        /// <summary>
        /// Checks every group whose Code equals group, in order, and within each checks its
        /// materials in order. Returns the first material whose Name equals name, or null when
        /// nothing matches, including when the group code is unknown.
        /// </summary>
        public static WeldMaterial GetWeldMaterial(string group, string name)
        {
            foreach (WeldMaterialGroup gr in db)
                if (gr.Code == group)
                    foreach (WeldMaterial mat in gr.Materials)
                        if (mat.Name== name)
                            return mat;
            return null;
        }
    }

    public class WeldMaterialGroup
    {
        string code;

        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        WeldMaterial[] materials;

        public WeldMaterial[] Materials
        {
            get
            {
                return materials;
            }
            set
            {
                materials = value;
            }
        }
    }
}

/*
 * Builds the washer table once, when WasherDataBase is first used, as a single ISO 7089 group of
 * flat washers. Callers can replace the table through Groups or search it by group code.
 */
using System.Linq;
using ZENTEZO.Structures.Connections.Bolts;

namespace ZENTEZO.Structures.DataBases
{
    public class WasherDataBase
    {
        /// <summary>
        /// One table shared by the whole process. It is filled by the static constructor before any
        /// other static member runs.
        /// </summary>
        static WasherGroup[] groups;
        static WasherDataBase()
        {
            LoadDataBase();
        }
        /// <summary>
        /// The plain washers of ISO 7089 (M12 to M36, mm): hole d1, outside d2, thickness h.
        /// </summary>
        internal static void LoadDataBase()
        {
            // Once a table exists, a later call does nothing, so a table assigned through Groups
            // is kept. Setting Groups to null lets the next call rebuild the default table.
            if (groups != null) return;
            var group = new WasherGroup { Code = "ISO 7089" };
            // d, d1, d2, h
            var rows = new[,] { { 12, 13, 24, 2.5f }, { 14, 15, 28, 2.5f }, { 16, 17, 30, 3 }, { 20, 21, 37, 3 }, { 22, 23, 39, 3 },
                { 24, 25, 44, 4 }, { 27, 28, 50, 4 }, { 30, 31, 56, 4 }, { 36, 37, 66, 5 } };
            // The 2.5f entries make the array float[,]. Each row becomes a Washer named "M" plus
            // the bolt diameter and linked back to the group. For example, {16, 17, 30, 3} gives
            // "M16" with hole 17, outside 30 and thickness 3.
            group.Washers = Enumerable.Range(0, rows.GetLength(0)).Select(i => (WasherBase)new Washer { Name = "M" + rows[i, 0], InnerDiameter = rows[i, 1], OuterDiameter = rows[i, 2], Thickness = rows[i, 3], DataBase = group }).ToArray();
            groups = new[] { group };
        }

        public static WasherGroup[] Groups
        {
            get
            {
                return groups;
            }
            set
            {
                groups = value;
            }
        }

        /// <summary>
        /// Linear search by exact Code. Returns the first match, or null when no group matches.
        /// </summary>
        public static WasherGroup GetWasherGroup(string name)
        {
            foreach (WasherGroup group in groups)
                if (group.Code == name)
                    return group;
            return null;
        }
    }

    public class WasherGroup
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

        WasherBase[] washers;

        public WasherBase[] Washers
        {
            get
            {
                return washers;
            }
            set
            {
                washers = value;
            }
        }
    }
}

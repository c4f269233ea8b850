using ZENTEZO.Structures.Connections.Bolts;

namespace ZENTEZO.Structures.DataBases
{
    /// <summary>
    /// Static catalogue of washer groups, shared by every caller in the process. Groups must be
    /// assigned before any lookup.
    /// </summary>
    public class WasherDataBase
    {
        static WasherGroup[] groups;
        static WasherDataBase()
        {
            LoadDataBase();
        }
        internal static void LoadDataBase()
        {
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
        /// Returns the first group whose Code equals name, or null if none does. Throws if Groups
        /// was never assigned.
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

/*
 * Bundles a bolt size with the groups its matching nuts and washers come from. Setting BoltSize
 * looks the size up in the current bolt group, then takes all six groups from that bolt's own
 * group. The Get methods then find each part by size name in those groups. Every lookup returns
 * null when its group is unset or the size is absent. The database identity is built from the bolt
 * group's Code and BoltSize.
 */
using DataBases;
using System;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.Connections.Bolts
{
    public partial class BoltAssembly : AutoSavable, IDataBaseObject
    {
        #region private fields
        string boltsize;
        BoltMaterial[] boltMaterials;
        
        /// <summary>
        /// Group searched by GetBolt. BoltSize changes are resolved against it too, so it must be
        /// set before BoltSize is assigned for the size to be found.
        /// </summary>
        BoltGroup boltDataBase;
        
        /// <summary>
        /// Two separate nut groups, one for each nut position. UpdateAssembyForBolt fills both from
        /// the bolt's group.
        /// </summary>
        NutGroup nut1DataBase;
        NutGroup nut2DataBase;

        /// <summary>
        /// Washer groups for under the bolt head and under each nut, exposed as BoltWasherDataBase,
        /// NutWasherDataBase1 and NutWasherDataBase2.
        /// </summary>
        WasherGroup boltWasherDataBase;
        WasherGroup nutWasherDataBase;
        WasherGroup nut2WasherDataBase;
        string name;
        #endregion

        #region constructers

        public BoltAssembly()
        {
        }
        #endregion

        #region public properties

        /// <summary>
        /// Finds the size's position in SizeNames and returns the bolt at the same position in
        /// Bolts, so the two arrays must line up index for index. Returns null when no group is set
        /// or the size is not listed.
        /// </summary>
        public Bolt GetBolt(string size)
        {
            if (boltDataBase == null) return null;
            int index = Array.IndexOf(boltDataBase.SizeNames, size);
            if (index < 0) return null;
            return boltDataBase.Bolts[index];
        }

        /// <summary>
        /// Same positional lookup as GetBolt, over the first nut group's SizeNames and Nuts.
        /// </summary>
        public Nut GetNut1(string size)
        {
            if (nut1DataBase == null) return null;
            int index = Array.IndexOf(nut1DataBase.SizeNames, size);
            if (index < 0) return null;
            return nut1DataBase.Nuts[index];
        }
        /// <summary>
        /// Same positional lookup over the second nut group.
        /// </summary>
        public Nut GetNut2(string size)
        {
            if (nut2DataBase == null) return null;
            int index = Array.IndexOf(nut2DataBase.SizeNames, size);
            if (index < 0) return null;
            return nut2DataBase.Nuts[index];
        }
        /// <summary>
        /// Washers are matched by their own Name rather than by a separate name list. Null entries
        /// are skipped and the first match wins, so a size such as "M20" matches the names
        /// WasherDataBase builds.
        /// </summary>
        public WasherBase GetWasherBolt(string size)
        {
            if (boltWasherDataBase == null) return null;
            int index = Array.FindIndex(boltWasherDataBase.Washers, w => w != null && w.Name == size);
            if (index < 0) return null;
            return boltWasherDataBase.Washers[index];
        }
        /// <summary>
        /// Same name match, in the washer group for the first nut.
        /// </summary>
        public WasherBase GetWasherNut1(string size)
        {
            if (nutWasherDataBase == null) return null;
            int index = Array.FindIndex(nutWasherDataBase.Washers, w => w != null && w.Name == size);
            if (index < 0) return null;
            return nutWasherDataBase.Washers[index];
        }
        public WasherBase GetWasherNut2(string size)
        {
            if (nut2WasherDataBase == null) return null;
            int index = Array.FindIndex(nut2WasherDataBase.Washers, w => w != null && w.Name == size);
            if (index < 0) return null;
            return nut2WasherDataBase.Washers[index];
        }
        public string BoltSize
        {
            get
            {
                return boltsize;
            }
            // The groups are updated before the size is stored, and the update searches the
            // current bolt group. A size missing from that group clears every group, and later
            // lookups return null until BoltDataBase is assigned again.
            set
            {
                UpdateAssembyForBolt(value);
                boltsize = value;
            }
        }
        public string[] BoltSizeNames
        {
            get
            {
                // Reads the bolt group directly with no null check, so BoltDataBase needs to be
                // set before this is read.
                return boltDataBase.SizeNames;
            }
        }
        public BoltMaterial[] BoltMaterials
        {
            get
            {
                return boltMaterials;
            }
            set
            {
                boltMaterials = value;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Resolves all six groups from one bolt. For example, if the current group lists "M20",
        /// that bolt's group and the nut and washer groups it names replace the current ones in one
        /// step.
        /// </summary>
        public void UpdateAssembyForBolt(string boltsize)
        {
            Bolt bolt = GetBolt(boltsize);
            if (bolt == null)
            {
                // Clearing boltDataBase as well leaves GetBolt nothing to search, so later size
                // changes also come back empty.
                boltDataBase = null;
                nut1DataBase = null;
                nut2DataBase = null;
                boltWasherDataBase = null;
                nutWasherDataBase = null;
                nut2WasherDataBase = null;
            }
            else
            {
                boltDataBase = bolt.DataBase;
                nut1DataBase = bolt.DataBase.Nut1DataBase;
                nut2DataBase = bolt.DataBase.Nut2DataBase;
                boltWasherDataBase = bolt.DataBase.BoltWasherDataBase;
                nutWasherDataBase = bolt.DataBase.NutWasherDataBase;
                nut2WasherDataBase = bolt.DataBase.Nut2WasherDataBase;
            }
        }

        /// <summary>
        /// Assigning this leaves BoltSize and the other five groups unchanged. It only changes
        /// where the next BoltSize lookup searches.
        /// </summary>
        public BoltGroup BoltDataBase
        {
            get
            {
                return boltDataBase;
            }
            set
            {
                boltDataBase = value;
            }
        }

        public NutGroup Nut1DataBase
        {
            get
            {
                return nut1DataBase;
            }
            set
            {
                nut1DataBase = value;
            }
        }

        public NutGroup Nut2DataBase
        {
            get
            {
                return nut2DataBase;
            }
            set
            {
                nut2DataBase = value;
            }
        }

        public WasherGroup BoltWasherDataBase
        {
            get
            {
                return boltWasherDataBase;
            }
            set
            {
                boltWasherDataBase = value;
            }
        }

        /// <summary>
        /// Backs the washer group under the first nut, which GetWasherNut1 searches.
        /// </summary>
        public WasherGroup NutWasherDataBase1
        {
            get
            {
                return nutWasherDataBase;
            }
            set
            {
                nutWasherDataBase = value;
            }
        }

        public WasherGroup NutWasherDataBase2
        {
            get
            {
                return nut2WasherDataBase;
            }
            set
            {
                nut2WasherDataBase = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// The name the assembly database looks the assembly up by.
        /// </summary>
        public string Category
        {
            get => Name;
            set => Name = value;
        }

        /// <summary>
        /// The id uses BoltSize, not Name, as the item name, and it reads the bolt group's Code, so
        /// a bolt group must be set.
        /// </summary>
        public void GetDataBaseId(out DataBaseObjectType tip, out string groupname, out string name)
        {
            tip = DataBaseObjectType.BoltAssembly;
            groupname = boltDataBase.Code;
            name = BoltSize;
        }


        /// <summary>
        /// The assembly displays as its bolt size, which stays null until BoltSize is first
        /// assigned.
        /// </summary>
        public override string ToString()
        {
            return boltsize;
        }
        #endregion
    }

}

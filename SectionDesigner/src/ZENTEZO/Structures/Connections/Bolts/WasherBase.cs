/*
 * Shared base of the washer kinds: it holds a name and the WasherGroup the washer belongs to, and
 * each kind supplies its own GetCenterThickness.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Structures.DataBases;

namespace ZENTEZO.Structures.Connections.Bolts
{
    public abstract partial class WasherBase : AutoSavable
    {
        #region private fields
        string name;
        WasherGroup dataBase;
        #endregion

        #region public properties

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

        public WasherGroup DataBase
        {
            get
            {
                return dataBase;
            }
            // Internal, so only code in this assembly, such as WasherDataBase, can attach a washer
            // to a group.
            internal set
            {
                dataBase = value;
            }
        }
        #endregion

        public abstract float GetCenterThickness();

        /// <summary>
        /// Protected, so only derived washer types can be constructed.
        /// </summary>
        protected WasherBase()
        {
        }
    }
}

/*
 * Stores one nut size's height, width across flats and corner width under a name, and links the
 * nut to the NutGroup it belongs to. GetDataBaseId builds the nut's identity from the Nut type,
 * that group's Code and the nut's Name.
 */
using DataBases;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.DataBases;

namespace ZENTEZO.Structures.Connections.Bolts
{
    public partial class Nut : AutoSavable, IDataBaseObject
    {
        #region private fields
        string name;
        float height;
        float cornerWidth;
        float acrossFlats;

        /// <summary>
        /// Owning group. Only code inside this assembly can attach a nut to a group, because the
        /// setter is internal.
        /// </summary>
        NutGroup dataBase;
        #endregion

        #region public properties

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                name = value;
            }
        }

        public float Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }

        public float AcrossFlats
        {
            get
            {
                return acrossFlats;
            }
            set
            {
                acrossFlats = value;
            }
        }


        public float CornerWidth
        {
            get
            {
                return cornerWidth;
            }
            set
            {
                cornerWidth = value;
            }
        }

        public NutGroup DataBase
        {
            get
            {
                return dataBase;
            }
            internal set
            {
                dataBase = value;
            }
        }

        /// <summary>
        /// DataBase must be set before this is called, because its Code becomes the group name in
        /// the id.
        /// </summary>
        public void GetDataBaseId(out DataBaseObjectType tip, out string groupname, out string name)
        {
            tip = DataBaseObjectType.Nut;
            groupname = DataBase.Code;
            name = Name;
        }
        #endregion

        #region constructers

        public Nut()
        {
        }
        #endregion
    }
}

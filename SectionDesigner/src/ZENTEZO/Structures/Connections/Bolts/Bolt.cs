/*
 * Holds one bolt size's dimensions as plain floats, with the array of available lengths, and links
 * the bolt to the BoltGroup it belongs to. Two read-only properties turn the stored diameters into
 * circular cross-section areas. GetDataBaseId builds the bolt's identity from the Bolt type, its
 * group's Code and its own Name, so the group has to be assigned before an id is asked for.
 */
using DataBases;
using System;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.DataBases;

namespace ZENTEZO.Structures.Connections.Bolts
{
    public partial class Bolt : AutoSavable, IDataBaseObject
    {
        #region private fields
        string name;
        float headHeight;
        float diameter;
        float threadRootDiameter;
        float threadLength;
        float cornerWidth;
        float height;
        float acrossFlats;
        /// <summary>
        /// The Lengths property hands out and stores this array reference directly, so a caller
        /// changing its elements changes the bolt's lengths.
        /// </summary>
        float[] lengths;
        /// <summary>
        /// Owning group. It can be set only from inside this assembly through the internal setter,
        /// and GetDataBaseId reads its Code.
        /// </summary>
        BoltGroup dataBase;
        #endregion

        #region constructers

        public Bolt()
        {
        }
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

        public float HeadHeight
        {
            get
            {
                return headHeight;
            }
            set
            {
                headHeight = value;
            }
        }

        public float Diameter
        {
            get
            {
                return diameter;
            }
            set
            {
                diameter = value;
            }
        }

        /// <summary>
        /// Reads and writes the same field that DişDibiAlanı squares, so a new value here changes
        /// that area too.
        /// </summary>
        public float d_dişdibi
        {
            get
            {
                return threadRootDiameter;
            }
            set
            {
                threadRootDiameter = value;
            }
        }

        /// <summary>
        /// Circle area from Diameter, π·d²/4, in double precision. For example, a diameter of 20
        /// gives 0.25·π·400 ≈ 314.16, in the square of whatever unit the diameters use.
        /// </summary>
        public double GovdeAlanı
        {
            get
            {
                return 0.25 * Math.PI * diameter * diameter;
            }
        }

        /// <summary>
        /// Same circle-area formula on the thread root diameter. For example, a root diameter of 17
        /// gives 0.25·π·289 ≈ 226.98.
        /// </summary>
        public double DişDibiAlanı
        {
            get
            {
                return 0.25 * Math.PI * threadRootDiameter * threadRootDiameter;
            }
        }

        public float ThreadLength
        {
            get
            {
                return threadLength;
            }
            set
            {
                threadLength = value;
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

        public float[] Lengths
        {
            get
            {
                return lengths;
            }
            set
            {
                lengths = value;
            }
        }

        public BoltGroup DataBase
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
        /// DataBase is dereferenced for the group code, so a bolt not yet attached to a group
        /// cannot report an id.
        /// </summary>
        public void GetDataBaseId(out DataBaseObjectType tip, out string groupname, out string name)
        {
            tip = DataBaseObjectType.Bolt;
            groupname = DataBase.Code;
            name = Name;
        }
        #endregion
    }

}

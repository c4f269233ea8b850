/*
 * A flat washer with a hole diameter, an outside diameter and one thickness, which also serves as
 * its centre thickness. GetDataBaseId reports it under the WasherBase type, using the group Code
 * and the Name inherited from WasherBase.
 */
using DataBases;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.DataBases;

namespace ZENTEZO.Structures.Connections.Bolts
{
    public class Washer : WasherBase, IDataBaseObject
    {
        #region private fields
        float innerDiameter;
        float outerDiameter;
        float thickness;       
        #endregion

        #region public properties

        public float InnerDiameter
        {
            get
            {
                return innerDiameter;
            }
            set
            {
                innerDiameter = value;
            }
        }

        public float OuterDiameter
        {
            get
            {
                return outerDiameter;
            }
            set
            {
                outerDiameter = value;
            }
        }

        public override float Thickness
        {
            get
            {
                return thickness;
            }
            set
            {
                thickness = value;
            }
        }

        /// <summary>
        /// The faces are parallel, so the centre thickness is the stored thickness itself.
        /// </summary>
        public override float GetCenterThickness()
        {
            return Thickness;
        }
        #endregion

        #region IDataBaseObject Members

        /// <summary>
        /// DataBase must be set before this is called. WasherDataBase sets it for each washer it
        /// builds.
        /// </summary>
        public void GetDataBaseId(out DataBaseObjectType tip, out string groupname, out string name)
        {
            tip = DataBaseObjectType.WasherBase;
            groupname = DataBase.Code;
            name = Name;
        }

        #endregion

        #region constructers

        public Washer()
        {
        }
        #endregion
    }
}

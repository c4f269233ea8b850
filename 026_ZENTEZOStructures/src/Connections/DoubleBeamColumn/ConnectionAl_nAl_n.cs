using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Windows.Media.Media3D;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
    /// <summary>
    /// alın alına birleşim yapısıdır. 
    /// </summary>
    public class ConnectionAlınAlın : ConnectionDoubleBeamColumnBase
    {
        #region members
        /// <summary>
        /// EndPlate1 belongs to Beam1 and EndPlate2 to Beam2, by the numbering the base class uses.
        /// </summary>
        public PartPlateFrameEndRectangle EndPlate1 { get; set; }
        public PartPlateFrameEndRectangle EndPlate2 { get; set; }
        /// <summary>
        /// A single bolt connector is held for the joint, where the two-sided haunch class keeps
        /// separate bolts for each plate.
        /// </summary>
        public BoltFrameEndPlate Bolt { get; set; }

        #endregion

        #region constructors

        public ConnectionAlınAlın() : base()
        {

        }

        #endregion

        #region override methods


        public override void SetPartsInner()
        {
           
        }



        public override void SetDefaults()
        {

        }




        #endregion


    }
}

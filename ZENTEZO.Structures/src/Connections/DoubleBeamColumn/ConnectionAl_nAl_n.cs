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


        /// <summary>
        /// Each beam's end closed by a plate of its end plate defaults, welded all round, on the
        /// column's face on its side; the bolts through both plates.
        /// </summary>
        public override void SetPartsInner()
        {
            EndPlate1 = new PartPlateFrameEndRectangle("DBC-EndPlate1", Beam1, Utility.ReferanceSide.H2) { OnColumnFace = Column }; Parts.Add(EndPlate1);
            EndPlate1.SetDefault(); EndPlate1.Weld21.SetDefault();
            EndPlate2 = new PartPlateFrameEndRectangle("DBC-EndPlate2", Beam2, Utility.ReferanceSide.H2) { OnColumnFace = Column }; Parts.Add(EndPlate2);
            EndPlate2.SetDefault(); EndPlate2.Weld21.SetDefault();
            Bolt = new BoltFrameEndPlate(Beam1, EndPlate1, EndPlate2) { Name = "DBC-Bolt" }; Parts.Add(Bolt);
        }



        public override void SetDefaults()
        {

        }




        #endregion


    }
}

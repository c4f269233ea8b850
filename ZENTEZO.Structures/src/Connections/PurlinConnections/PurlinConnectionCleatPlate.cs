using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.StructureElements;


 
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{

    /// <summary>
    /// this is a type of connection 
    /// </summary>
    public class PurlinConnectionCleatPlate : PurlinConnectionBase
    {
        public PurlinConnectionCleatPlate()
        {
        }

     


        #region Public

        public PartShearPlate CleatPlate { get; set; }

        public BoltFrameShearPlate Bolt { get; set; }

        /// <summary>
        /// The cleat plate on the purlin's web at its end from the main frame's face, welded to
        /// the main frame (as the beam-to-beam fin plate), the purlin's web bolted to it. Sizes the
        /// user gave the plate stay.
        /// </summary>
        public override void SetPartsInner()
        {
            var old = CleatPlate;
            var atstart = MainFrame.DistanceToAxis(SubFrame.I.Point) <= MainFrame.DistanceToAxis(SubFrame.J.Point);
            CleatPlate = new PartShearPlate(SubFrame, atstart, default(ShearPlatePosition), MainFrame); Parts.Add(CleatPlate);
            if (old == null)
                SetDefaults();
            else
            {
                CleatPlate.B = old.B; CleatPlate.H0 = old.H0; CleatPlate.Thickness = old.Thickness;
            }
            Bolt = WeldAndBolt(this, MainFrame, SubFrame, CleatPlate);
        }

        /// <summary>
        /// The cleat welded to the main frame, the purlin's web bolted to it.
        /// </summary>
        internal static BoltFrameShearPlate WeldAndBolt(Connection connection, Frame main, Frame purlin, PartShearPlate cleat)
        {
            new ColumnBeam.ConnectionWelder(connection).Weld(WeldType.Single, 0, 0, new Models.IContainModel[] { main }, cleat);
            var bolt = new BoltFrameShearPlate(purlin, cleat);
            connection.AddConnectionElementsInner(bolt);
            return bolt;
        }


        /// <summary>
        /// The cleat of the fin plate's sizes: 100 along the purlin, 10 thick, as high as the
        /// purlin's web clear of its flanges by 10.
        /// </summary>
        public override void SetDefaults()
        {
            ConnectionPoints = new List<Point3d>()
            {
                this.EndPoint
            };
            if (CleatPlate != null)
                SizeCleat(CleatPlate, SubFrame);
        }

        /// <summary>
        /// A cleat of the default sizes for the purlin, welded to the main frame, the purlin's
        /// web bolted to it.
        /// </summary>
        internal static BoltFrameShearPlate LayCleat(Connection connection, Frame main, Frame purlin)
        {
            var cleat = new PartShearPlate(purlin, main.DistanceToAxis(purlin.I.Point) <= main.DistanceToAxis(purlin.J.Point), default(ShearPlatePosition), main);
            connection.AddConnectionElements(cleat);
            SizeCleat(cleat, purlin);
            return WeldAndBolt(connection, main, purlin, cleat);
        }

        internal static void SizeCleat(PartShearPlate cleat, Frame purlin)
        {
            var profile = new FrameProfileDetails(purlin.Section);
            cleat.B = 100;
            cleat.Thickness = 10;
            cleat.H0 = (float)(profile.Height - 2 * (profile.Depth + 10));
        }



        #endregion
    }

}

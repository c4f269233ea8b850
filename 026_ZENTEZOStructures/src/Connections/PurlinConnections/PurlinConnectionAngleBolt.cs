using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements;

 
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{

    /// <summary>
    /// this is a type of connection 
    /// </summary>
    public partial class PurlinConnectionAngleBolt : PurlinConnectionBase
    {
        public PurlinConnectionAngleBolt()
        {
        }



        #region Parts

        /// <summary>
        /// Angle
        /// </summary>
        public PartAngleAsık angel { get; set; }

        /// <summary>
        /// Bolt
        /// </summary>
        public BoltFrameAngel Bolt { get; set; }
        public PartAngleAsık angel2 { get; set; }

        /// <summary>
        /// Defaults to two angles. When false, the first bolt position is left out of the report.
        /// </summary>
        public bool IsTwoSideAngle { get; set; }=true;

        #endregion



        #region Public

        public override void SetPartsInner()
        {


            // Two rows on the first leg and none on the second.
            Bolt.Countrow1 = 2;
            Bolt.Countrow2 = 0;
            Bolt.FirstModelFrames = this.AllBeamFrames[0];
            // Argument order is angel2 first, then angel.
            Bolt.SetperfactSettings(angel2, angel);

            Bolt.TranslateDirection = ConnectionDirection3D.SHORTTOSHORT;

            Bolt.VerticalTopDistance1 = 0.02;
            // Half the width minus 0.02 and 0.040. For example, width 0.20 gives 0.10 - 0.06 =
            // 0.04.
            var veticallength =(ParentConnectedBeamFrames.Width / 2.0) - 0.02 - 0.040;
            Bolt.VerticalTopDistance2 = veticallength;
            Bolt.Lmin = 0.050;

            // Registers the bolt with the connection's bolt list.
            this.SetBoots.Add(Bolt);


            if (!this.IsTwoSideAngle)
                Bolt.Positions.First().HasReport = false;

        }


        public override void SetDefaults()
        {


            #region Plates


            // Both angles get identical sizes from the level length and the beam height.
            this.angel.SetPhasesShortTop(longsize: this.Model.GetLengthByLevel(this.Level), shortsize: ParentConnectedBeamFrames.Height);



            this.angel2.SetPhasesShortTop(longsize: this.Model.GetLengthByLevel(this.Level), shortsize: ParentConnectedBeamFrames.Height);



            #endregion



        }



        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        #endregion
    }

}

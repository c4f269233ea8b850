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

        /// <summary>
        /// The two angles of the angle joint (PurlinConnectionAngle) on the main frame at the
        /// purlin's end, the purlin's web bolted to them in two rows (lengths in mm, as the
        /// sections').
        /// </summary>
        public override void SetPartsInner()
        {
            var index1 = this.MainFrame.GetLocalpointIndex(this, this.EndPoint);
            var angles = this.SubFrame.StartEndEulerAngles;
            angel = new PartAngleAsık(this) { Section = SteelSection.GetAngleProfile("L150X100X15"), BaseOnRotationAngel1 = true, BaseOnSetPoint = true };
            angel.Tranform(index1, new Euler(-angles.X, angles.Y, angles.Z), this);
            angel.Rotationangel = System.Math.PI / 2;
            angel.AutoWeldSetting(20, 10, 6, WeldLocation.Outer, this.IsTwoSideAngle);
            angel.SetPart(false);
            angel2 = new PartAngleAsık(this) { Section = angel.Section, BaseOnRotationAngel1 = true, BaseOnSetPoint = true };
            angel2.Tranform(index1, new Euler(-angles.X, -angles.Y, -angles.Z), this);
            angel2.Rotationangel = System.Math.PI / 2;
            angel2.AutoWeldSetting(20, 10, 6, WeldLocation.Outer, true);
            angel2.SetPart(false);
            Bolt = new BoltFrameAngel(SubFrame, angel, angel2, true);
            foreach (var part in new ConnectionElement[] { angel, angel2, Bolt })
                Parts.Add(part);

            // Two rows on the first leg and none on the second.
            Bolt.Countrow1 = 2;
            Bolt.Countrow2 = 0;
            Bolt.FirstModelFrames = this.AllBeamFrames[0];
            // Argument order is angel2 first, then angel.
            Bolt.SetperfactSettings(angel2, angel);

            Bolt.TranslateDirection = ConnectionDirection3D.SHORTTOSHORT;

            Bolt.VerticalTopDistance1 = 20;
            // Half the width minus 20 and 40, and 40 at least. For example, width 200 gives 100 - 60
            // = 40; a UPN 160, 65 wide, 40 (32.5 - 60 < 0 would lay its second row above the first).
            var veticallength = System.Math.Max((ParentConnectedBeamFrames.Width / 2.0) - 20 - 40, 40);
            Bolt.VerticalTopDistance2 = veticallength;
            Bolt.Lmin = 50;
            // The angles run twice Lmin into the purlin, the rows in their middle, from where it
            // crosses the main frame if it runs on.
            angel.L = angel2.L = (float)(2 * Bolt.Lmin);
            angel.StartOfset = angel2.StartOfset = -(float)CrossingStep;
            Bolt.Lmin += CrossingStep;

            // Registers the bolt with the connection's bolt list.
            this.SetBoots.Clear(); // the group of an earlier making is replaced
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

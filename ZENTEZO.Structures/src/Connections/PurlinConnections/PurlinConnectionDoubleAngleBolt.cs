using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Joins two purlins to a frame through bolted angles. It carries two angle bolt groups, a
    /// second angle and a frame end cut.
    /// </summary>
    public class PurlinConnectionDoubleAngleBolt : PurlinDoubleConnectionBase
    {
        public BoltFrameAngel BoltSub1 { get; set; }
        public BoltFrameAngel BoltSub2 { get; set; }
        public CutFrameFrameEnd EndCut { get; set; }
        public ConnectionParts.Angles.PartAngleAsık angel2 { get; set; }
        /// <summary>
        /// Starts true, so a new instance assumes angles on both sides until this is set otherwise.
        /// </summary>
        public bool IsTwoSideAngle { get; set; } = true;
        /// <summary>
        /// The angle of the double angle joint on the main frame where the purlins meet, each
        /// purlin's web bolted to it in the rows of the bolted angle joint
        /// (PurlinConnectionAngleBolt, in mm).
        /// </summary>
        public override void SetPartsInner()
        {
            var index1 = this.MainFrame.GetLocalpointIndex(this, this.EndPoint);
            var angles = this.SubFrame1.StartEndEulerAngles;
            angel2 = new ConnectionParts.Angles.PartAngleAsık(this) { Section = SteelSection.GetAngleProfile("L150X100X15"), BaseOnRotationAngel1 = true, BaseOnSetPoint = true };
            angel2.Tranform(index1, new Euler(-angles.X, angles.Y, angles.Z), this);
            angel2.Rotationangel = System.Math.PI / 2;
            angel2.AutoWeldSetting(20, 10, 6, WeldLocation.Outer, this.IsTwoSideAngle);
            angel2.SetPart();
            BoltSub1 = Rows(SubFrame1);
            BoltSub2 = Rows(SubFrame2);
            // The angle runs twice Lmin into each purlin, each purlin's rows in the middle of its half.
            angel2.L = (float)(4 * BoltSub1.Lmin);
            foreach (var part in new ConnectionElement[] { angel2, BoltSub1, BoltSub2 })
                Parts.Add(part);
        }

        /// <summary>
        /// Two rows through the purlin's web and the angle, 20 under its top, half its width less
        /// 20 and 40 apart (40 at least), 50 in from its end.
        /// </summary>
        BoltFrameAngel Rows(StructureElements.Frames.Frame purlin) => new BoltFrameAngel(purlin, angel2, null, true)
        {
            FirstModelFrames = MainFrame, Countrow1 = 2, VerticalTopDistance1 = 20, VerticalTopDistance2 = System.Math.Max(purlin.Width / 2.0 - 20 - 40, 40), Lmin = 50
        };

        public override void SetDefaults()
        {
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }
    }
}

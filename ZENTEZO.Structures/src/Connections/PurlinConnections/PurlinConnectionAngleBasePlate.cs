using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Single purlin fixed with an angle, its bolt group and a base plate.
    /// </summary>
    public class PurlinConnectionAngleBasePlate : PurlinConnectionBase
    {
        public PartAngleAsık angel { get; set; }
        public BoltFrameAngel Bolt { get; set; }
        public PurlinAngleBasePlate BasePlate { get; set; }
        /// <summary>
        /// The angle joint's (PurlinConnectionAngle) first angle at the purlin's end, 2 x 50 long,
        /// the purlin's web bolted to it by the joint's M22 x 50 bolt 50 in from the purlin's end
        /// (from where it crosses the main frame, if it runs on); the angle's foot on the base plate.
        /// </summary>
        public override void SetPartsInner()
        {
            var index1 = this.MainFrame.GetLocalpointIndex(this, this.EndPoint);
            var angles = this.SubFrame.StartEndEulerAngles;
            angel = new PartAngleAsık(this) { Section = SteelSection.GetAngleProfile("L150X100X15"), BaseOnRotationAngel1 = true, BaseOnSetPoint = true, L = 2 * 50 };
            angel.Tranform(index1, new Euler(-angles.X, angles.Y, angles.Z), this);
            angel.StartOfset = -(float)CrossingStep;
            angel.Rotationangel = System.Math.PI / 2;
            angel.AutoWeldSetting(20, 10, 6, WeldLocation.Outer, false);
            angel.SetPart(false);
            var f = new Point3d(0, 0, 50 + CrossingStep);
            f.Transform(Point3d.O, new Euler(3 * System.Math.PI / 2, 0, 0), this);
            Bolt = new BoltFrameAngel(this, true, CoreApi.FuncLib.Plane.XY, this.EndPoint + f, "ıso-m22*50-k") { Frame = SubFrame, Angel1 = angel };
            Bolt.SetAngelOfXyPlane(System.Math.PI);
            BasePlate = new PurlinAngleBasePlate(MainFrame, SubFrame) { Angle = angel };
            foreach (var part in new ConnectionElement[] { angel, BasePlate, Bolt })
                Parts.Add(part);
        }

        public override void SetDefaults()
        {
            ConnectionPoints = new System.Collections.Generic.List<Point3d>() { this.EndPoint };
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // As the angle joint.
            SetConstraint(5, feedback);
        }

        /// <summary>
        /// Keeps the base sample setup unchanged. The angle, bolt and plate get no sample values
        /// here.
        /// </summary>
        public override void CreateSampleConnection()
        {
            base.CreateSampleConnection();
        }

    }
}

/*
 * Builds the base-plate form of the two-purlin angle joint at the main frame. One L150X100X15
 * angle sits at the main frame's local point for the joint's end point and is turned by the first
 * purlin's Euler angles. A bolt on each side of the end point holds each purlin, and a base plate
 * takes the angle. SetPartsInner makes the angle before the bolts and the base plate because both
 * refer to it. SetDefaults gives the one connection point, and SetConstraint passes 15 to the base
 * overload.
 */
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;



namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public class PurlinConnectionDoubleAngleBasePlate : PurlinDoubleConnectionBase
    {
        public BoltFrameAngel BoltSub1 { get; set; }
        public BoltFrameAngel BoltSub2 { get; set; }

        public PurlinAngleBasePlate BasePlate { get; set; }
        public CutFrameFrameEnd EndCut { get; set; }
        /// <summary>
        /// The double angle joint's (PurlinConnectionDoubleAngle) angle where the purlins meet,
        /// 4 x 36 long, each purlin's web bolted to it by an M22 x 50 bolt 36 in from its end; the
        /// angle's foot on the base plate.
        /// </summary>
        public override void SetPartsInner()
        {
            var index1 = this.MainFrame.GetLocalpointIndex(this, this.EndPoint);
            var angles = this.SubFrame1.StartEndEulerAngles;
            var angel = new ConnectionParts.Angles.PartAngleAsık(this) { Section = SteelSection.GetAngleProfile("L150X100X15"), BaseOnRotationAngel1 = true, BaseOnSetPoint = true, L = 4 * 36 };
            angel.Tranform(index1, new Euler(-angles.X, angles.Y, angles.Z), this);
            angel.Rotationangel = System.Math.PI / 2;
            angel.AutoWeldSetting(20, 10, 6, WeldLocation.Outer, false);
            angel.SetPart();
            // The offset (0, 0, 36) is turned by 3π/2 about the first Euler axis into the joint's
            // frame before it is used for either bolt.
            var boltPoint = new Point3d(0, 0, 36);
            boltPoint.Transform(Point3d.O, new Euler(3 * System.Math.PI / 2, 0, 0), this);
            BoltSub1 = new BoltFrameAngel(this, true, CoreApi.FuncLib.Plane.XY, this.EndPoint + boltPoint, "ıso-m22*50-k") { Frame = SubFrame1, Angel1 = angel };
            BoltSub1.SetAngelOfXyPlane(System.Math.PI);
            // The same offset is subtracted here, not added, so the two bolts sit mirrored about
            // the end point, 36 each way and 72 apart.
            BoltSub2 = new BoltFrameAngel(this, true, CoreApi.FuncLib.Plane.XY, this.EndPoint - (ZENTEZO.Graphics.Vector3d)boltPoint, "ıso-m22*50-k") { Frame = SubFrame2, Angel1 = angel };
            BoltSub2.SetAngelOfXyPlane(System.Math.PI);
            // Only SubFrame1 is handed to the base plate, so SubFrame2 plays no part in the plate.
            BasePlate = new PurlinAngleBasePlate(MainFrame, SubFrame1) { Angle = angel };
            // The order is the angle, then the plate, then the two bolts.
            foreach (var part in new ConnectionElement[] { angel, BasePlate, BoltSub1, BoltSub2 })
                Parts.Add(part);
        }

        public override void SetDefaults()
        {
            ConnectionPoints = new System.Collections.Generic.List<Point3d>() { this.EndPoint };
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // As the double angle joint.
            SetConstraint(15, feedback);
        }

        public override void CreateSampleConnection()
        {
            base.CreateSampleConnection();


        }
    }
}

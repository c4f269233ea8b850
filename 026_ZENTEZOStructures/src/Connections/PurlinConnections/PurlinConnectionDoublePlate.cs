using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Double purlin fixed through a girt-purlin gusset and bolted by two plate bolt groups, with a
    /// frame end cut.
    /// </summary>
    public class PurlinConnectionDoublePlate : PurlinDoubleConnectionBase
    {

        public ConnectionParts.Others.GirtPurlinGusset Gusset { get; set; }

        public BoltFramePlate BoltSub1 { get; set; }
        public BoltFramePlate BoltSub2 { get; set; }
        public CutFrameFrameEnd EndCut { get; set; }
        public ShearPlateAsık ShearPlate { get; set; }

        /// <summary>
        /// The shear plate on the main frame's web, as the single purlin plate joint makes it, each
        /// purlin bolted through it, and the purlins' ends cut to the purlin angle.
        /// </summary>
        public override void SetPartsInner()
        {
            var index1 = this.MainFrame.GetLocalpointIndex(this, this.EndPoint);
            var euler = new Euler(this.SubFrame1.StartEndEulerAngles.X, this.SubFrame1.StartEndEulerAngles.Y, this.SubFrame1.StartEndEulerAngles.Z);
            ShearPlate = new ShearPlateAsık(this) { IsHeightVariable = true, SectionOrijantationPoint = index1, WY = 180, Width = 16 };
            ShearPlate.Height = this.MainFrame.sectionProperties.h - gooffset;
            ShearPlate.UpdateOrijantationMatrix();
            ShearPlate.BoltPlane = new CoreApi.FuncLib.Plane(PlaneLevelType.OnPlane, new Point3d(0, 1, 1), new Point3d(0, 2, 0), new Point3d(0, 0, 0));
            ShearPlate.Tranform(index1, euler, this);
            ShearPlate.SetPart();
            BoltSub1 = new BoltFramePlate(this, ShearPlate) { BaseOnSetPoint = true, BoltLengthDecreaseValue = 1.5d };
            BoltSub2 = new BoltFramePlate(this, ShearPlate) { BaseOnSetPoint = true, BoltLengthDecreaseValue = 1.5d };
            Parts.Add(BoltSub1);
            Parts.Add(BoltSub2);
            EndCut = new CutFrameFrameEnd(this, null, Point3d.O, System.Math.PI / 2 - purlinAngle, FrameEnds.End);
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        public override void SetDefaults()
        {
        }

    }
}

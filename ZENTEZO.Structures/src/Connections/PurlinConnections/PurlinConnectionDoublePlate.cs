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
        /// The second purlin's shear plate, on its side of the main frame's web.
        /// </summary>
        public ShearPlateAsık ShearPlate2 { get; set; }

        /// <summary>
        /// A shear plate on the main frame's web for each purlin, as the single purlin plate joint
        /// makes it, each purlin bolted through its own plate, and the purlins' ends cut to the
        /// purlin angle.
        /// </summary>
        public override void SetPartsInner()
        {
            var index1 = this.MainFrame.GetLocalpointIndex(this, this.EndPoint);
            ShearPlate = Plate(SubFrame1, index1);
            ShearPlate2 = Plate(SubFrame2, index1);
            BoltSub1 = new BoltFramePlate(this, ShearPlate) { Frame = SubFrame1, BaseOnSetPoint = true, BoltLengthDecreaseValue = 1.5d };
            BoltSub2 = new BoltFramePlate(this, ShearPlate2) { Frame = SubFrame2, BaseOnSetPoint = true, BoltLengthDecreaseValue = 1.5d };
            Parts.Add(BoltSub1);
            Parts.Add(BoltSub2);
            EndCut = new CutFrameFrameEnd(this, null, Point3d.O, System.Math.PI / 2 - purlinAngle, FrameEnds.End);
        }

        ShearPlateAsık Plate(Frame purlin, Point3d index1)
        {
            var euler = new Euler(purlin.StartEndEulerAngles.X, purlin.StartEndEulerAngles.Y, purlin.StartEndEulerAngles.Z);
            var plate = new ShearPlateAsık(this) { SubFrame = purlin, IsHeightVariable = true, SectionOrijantationPoint = index1, WY = 180, Width = 16 };
            plate.Height = this.MainFrame.sectionProperties.h - gooffset;
            plate.UpdateOrijantationMatrix();
            plate.BoltPlane = new CoreApi.FuncLib.Plane(PlaneLevelType.OnPlane, new Point3d(0, 1, 1), new Point3d(0, 2, 0), new Point3d(0, 0, 0));
            plate.Tranform(index1, euler, this);
            plate.SetPart();
            return plate;
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        public override void SetDefaults()
        {
        }

    }
}

using System.Linq;
using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public partial class BoltFrameAngel
    {
        /// <summary>
        /// Takes the member and the angles the bolts join.
        /// </summary>
        void create(Frame frame, PartAngle angle1, PartAngle angle2, bool ispurlinconnection)
        {
            Frame = frame;
            Angel1 = angle1;
            Angel2 = angle2;
            IsPurlinConnection = ispurlinconnection;
        }

        /// <summary>
        /// The angles join a purlin.
        /// </summary>
        public bool IsPurlinConnection { get; set; }
    }

    public partial class BoltFrameFrame
    {
        void create(Frame boltmainframe, Frame otherframe)
        {
            BoltMainFrame = boltmainframe;
            OtherFrame = otherframe;
        }
    }

    public partial class BoltFrameShearPlate
    {
        void create(Frame frame, PartShearPlate plate1, PartShearPlate plate2)
        {
            Frame = frame;
            shearplate1 = plate1;
            shearplate2 = plate2;
        }
    }

    public partial class BoltFramePlate
    {
        /// <summary>
        /// The bolts go through the plate from its base point; on a plate with an outline they are
        /// laid on it, through it and the web of the member it holds (those joining a gusset are
        /// laid by their pattern, CreateWithBoltPatternAndUpdate).
        /// </summary>
        protected override void createwbolts()
        {
            if (Plate == null)
                return;
            Plate.SetBasePoint();
            Matrix = Plate.Matrix;
            if (Plate.BolttPoints.Length > 0)
                Point = Plate.BolttPoints[0];
            if (Gusset != null)
                AllBolts = Plate.AttachedBolts.ToList();
            if (Gusset != null || Plate.PlatePoints == null || Plate.PlatePoints.Length == 0)
                return;
            Plate.AttachedBolts.Clear();
            LayBoltsOnPlate(Plate, Plate.Thickness + (float)(2 * ((Frame ?? Plate.Frames.FirstOrDefault())?.GetWebHalfThickness() ?? 0)), 0, Frame);
            AllBolts = Plate.AttachedBolts.ToList();
        }
    }
}

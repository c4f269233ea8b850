using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureGroups.Scaffolds;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of SteelBeam set and read under these names.
    public partial class SteelBeam
    {
        public double BFlange { get; set; }

        public BattenArrangement BattensArrangement { get; set; }

        public List<Vector3d> EdgesList { get; set; }

        public MovingType EndJointMovingType { get; set; }

        public int ID { get; set; }

        public MovingType PreferJointMoving { get; set; }

        public Vector3d SectionCenterVector { get; set; }

        public MovingType StartJointMoveking { get; set; }

        public string Tag { get; set; }

        public double Tolerance { get; set; }
    }
}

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

        /// <summary>
        /// The element this member runs to (a space truss member's sphere).
        /// </summary>
        public SteelBeam ConnectedElement { get; set; }
    }

    /// <summary>
    /// The sphere at a space truss node, the members meeting there welded on it.
    /// </summary>
    public class SteelSphereSplice : SteelBeam
    {
    }

    /// <summary>
    /// A sphere at another node, made after a main sphere and fitted to it.
    /// </summary>
    public class SteelSphereSpliceClone : SteelBeam
    {
        public AutoDesigns.ElementInfo Connectto(SteelSphereSplice sphere) => AutoDesigns.ElementFits.GetFit(this, sphere);
    }

    /// <summary>
    /// A space truss member welded on the sphere it runs to (its ConnectedElement).
    /// </summary>
    public class Scatter : SteelBeam
    {
    }
}

using System.Collections.Generic;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of SteelBeam set and read under these names.
    public partial class SteelBeam
    {
        public double BFlange { get; set; }

        public List<Vector3d> EdgesList { get; set; }

        public int ID { get; set; }

        public string Name { get; set; }

        public Vector3d SectionCenterVector { get; set; }

        public string Tag { get; set; }

        public double Tolerance { get; set; }
    }
}

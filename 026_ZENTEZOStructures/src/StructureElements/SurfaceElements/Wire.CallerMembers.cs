using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    // Values the callers of Wire set and read under these names.
    public partial class Wire
    {
        public Curves3dBase Curve { get; set; }

        public double FlexiblityRatio { get; set; }

        public bool IsBound { get; set; }

        public bool IsSystemWire { get; set; }

        public double Prestrain { get; set; }

        public SurfaceElement parentelement { get; set; }
    }
}

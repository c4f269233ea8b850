using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of Frame set and read under these names.
    public partial class Frame
    {
        public bool AddHoles { get; set; }

        public bool ConcreteFramed { get; set; }

        public double Depath { get; set; }

        public bool IsBeam { get; set; }

        public bool IsInModel { get; set; }

        public bool IsRotated { get; set; }

        public double LongSide { get; set; }

        public double NoP { get; set; }

        public Vector3d Orientation { get; set; }

        public Vector3d PartLocation { get; set; }

        public bool PointInGeometryEnd { get; set; }

        public bool PointInGeometryStart { get; set; }

        public double ProfilYuksekligi { get; set; }

        public bool RoundingCorner { get; set; }

        public Vector3d ToLocation { get; set; }

        public bool WebRotated { get; set; }
    }
}

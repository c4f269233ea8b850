using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameArray
{
    // Values the callers of SplitInfo set and read under these names.
    public partial class SplitInfo
    {
        public int Arasipliscount1 { get; set; }

        public int Arasipliscount2 { get; set; }

        public PlaneD DivisionPlane { get; set; }

        public float[] Divparams { get; set; }

        public Vector3d[] Divpoints { get; set; }

        public Vector3d Firstp { get; set; }

        public Vector3d Lastp { get; set; }

        public double Minl { get; set; }
    }
}

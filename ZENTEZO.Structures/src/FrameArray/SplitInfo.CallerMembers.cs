using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameArray
{
    // Values the callers of SplitInfo set and read under these names.
    public partial class SplitInfo
    {
        public int Arasipliscount1 { get; set; }

        /// <summary>
        /// The pieces of a brace's two diagonals after the automatic split, the members they were
        /// cut at, and the angle limit of the split (degrees).
        /// </summary>
        public Frame[] SplitFrames1 { get; set; }

        public Frame[] SplitFrames2 { get; set; }

        public Frame[] SplitFrames { get; set; }

        public double MaxSpliAngle { get; set; }

        public int Arasipliscount2 { get; set; }

        public PlaneD DivisionPlane { get; set; }

        public float[] Divparams { get; set; }

        public Vector3d[] Divpoints { get; set; }

        public Vector3d Firstp { get; set; }

        public Vector3d Lastp { get; set; }

        public double Minl { get; set; }
    }
}

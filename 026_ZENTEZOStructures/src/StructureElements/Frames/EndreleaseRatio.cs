using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Moved out of FrameGlobalMeshHelper.cs, whose other classes stay out of the build.
    public class EndreleaseRatio
    {
        /// <summary>
        /// A null component means the ratio is not set. The IsSet properties report and clear these
        /// values.
        /// </summary>
        public float? d1, d2, d3, r1, r2, r3;
        public EndreleaseRatio CreateCopy()
        {
            return null;
        }
        internal void updatevalues(FrameEndRelease values, double E, double G, FrameSectionFE feasection, double length)
        {
        }
        public float?[] GetSeries()
        {
            return null;
        }
        public float? D1 { get => d1; set => d1 = value; }
        public float? D2 { get => d2; set => d2 = value; }
        public float? D3 { get => d3; set => d3 = value; }
        public float? R1 { get => r1; set => r1 = value; }
        public float? R2 { get => r2; set => r2 = value; }
        public float? R3 { get => r3; set => r3 = value; }
        /// <summary>
        /// Setting false clears the value to null. Setting true changes nothing, so a value is set
        /// only by assigning D1.
        /// </summary>
        public bool IsSetD1 { get => d1.HasValue; set { if (!value) d1 = null; } }
        public bool IsSetD2 { get => d2.HasValue; set { if (!value) d2 = null; } }
        public bool IsSetD3 { get => d3.HasValue; set { if (!value) d3 = null; } }
        public bool IsSetR1 { get => r1.HasValue; set { if (!value) r1 = null; } }
        public bool IsSetR2 { get => r2.HasValue; set { if (!value) r2 = null; } }
        public bool IsSetR3 { get => r3.HasValue; set { if (!value) r3 = null; } }
    }
}

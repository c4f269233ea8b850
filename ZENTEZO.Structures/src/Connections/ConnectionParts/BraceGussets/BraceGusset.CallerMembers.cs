using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.UnitConversionLib.UnitConvertares;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    // Values the callers of BraceGusset set and read under these names.
    public partial class BraceGusset
    {
        public Frame[] BraceFrames { get; set; }

        public Interval BracePositionInterval { get; set; }

        public Frame Chord { get; set; }

        public Frame[] ChordSubframe { get; set; }

        public Vector3d ChordWorldFaceNormal { get; set; }

        public Interval FirstSideTopDistance { get; set; } = new Interval(0);

        public int RotationAngleByWorldFaceNormal { get; set; }

        public Interval SecondSideTopDistance { get; set; } = new Interval(0);

        public double Width { get; set; }

        public int sbUpperCutAngle { get; set; }

        /// <summary>
        /// The parts standing on the gusset (its stiffeners).
        /// </summary>
        public System.Collections.Generic.List<Part> GussetParts { get; } = new System.Collections.Generic.List<Part>();

        /// <summary>
        /// The member the gusset is made for, and its section's depth.
        /// </summary>
        public Frame Frame => GussetMainFrame;

        public float Section => (float)(Frame?.Height ?? 0);

        /// <summary>
        /// The gusset's width along the direction (in its plane) on the line offset across it from
        /// its centre: the span between the first and last crossings of its outline.
        /// </summary>
        public float GetMaximumDimension(float offset, Vector3d orientation)
        {
            var along = orientation.Normalize();
            var across = Normal.Cross(along).Normalize();
            // The corners about the gusset's centre, as the line's point.
            var origin = across * offset;
            var corners = ConvertPoint_2d_to_3d(GetNotChamferedPoints());
            double min = double.MaxValue, max = double.MinValue;
            for (int i = 0; i < corners.Length; i++)
            {
                var a = corners[i];
                var b = corners[(i + 1) % corners.Length];
                double sa = (a - origin).Dot(across), sb = (b - origin).Dot(across);
                if (sa * sb > 0 || sa == sb)
                    continue;
                var t = (a + (b - a) * (sa / (sa - sb)) - origin).Dot(along);
                min = System.Math.Min(min, t);
                max = System.Math.Max(max, t);
            }
            return max > min ? (float)(max - min) : 0;
        }
    }
}

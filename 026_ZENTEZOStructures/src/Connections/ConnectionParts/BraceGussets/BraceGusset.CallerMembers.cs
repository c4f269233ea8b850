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

        public Interval FirstSideTopDistance { get; set; }

        public int RotationAngleByWorldFaceNormal { get; set; }

        public Interval SecondSideTopDistance { get; set; }

        public double Width { get; set; }

        public int sbUpperCutAngle { get; set; }
    }
}

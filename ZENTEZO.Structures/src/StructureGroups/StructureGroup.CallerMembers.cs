/*
 * Holds plain auto-properties of StructureGroup that its callers store and read. None of them runs
 * logic, checks a range or raises PropertyChanged, so each keeps exactly what was last assigned.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups
{
    // Values the callers of StructureGroup set and read under these names.
    public partial class StructureGroup
    {
        public int Arasipliscount1 { get; set; }

        public int Arasipliscount2 { get; set; }

        public float ColumnBraceSectionOfset { get; set; }

        public float ColumnHeigth { get; set; }

        /// <summary>
        /// Kept apart from SectionSelector and WallFrameProfile, and all three start null.
        /// </summary>
        public SectionSelector ColumnSectionSelector { get; set; }

        public bool CriticalSectionDefined { get; set; }

        /// <summary>
        /// Null until assigned, and nothing ties its length to SplitCount or to SplitFrames.
        /// </summary>
        public bool[] HasSplit { get; set; }

        public int ID { get; set; }

        public double MaxSpliAngle { get; set; }

        public bool[] OpenSides { get; set; }

        public int RatioForColor { get; set; }

        public bool RestraintAtSplits { get; set; }

        public SectionSelector SectionSelector { get; set; }

        public float SheetingOfset { get; set; }

        /// <summary>
        /// Set on its own, so it can differ from SplitFrames.Length unless the caller keeps them in
        /// step.
        /// </summary>
        public int SplitCount { get; set; }

        /// <summary>
        /// Holds the caller's array reference, so changes made through that array are seen here
        /// too.
        /// </summary>
        public Frame[] SplitFrames { get; set; }

        public int StartColumnOfset { get; set; }

        public Vector3d TargetDir { get; set; }

        public bool UseCustomMoving { get; set; }

        public bool UseWy { get; set; }

        public SectionSelector WallFrameProfile { get; set; }

        public float thickness { get; set; }

        public int trycounter { get; set; }

        /// <summary>
        /// The group's own elements.
        /// </summary>
        public StructureElements.StructureElement[] GetChildElements() => Elements;

        /// <summary>
        /// The group's own drawn surfaces, beside its elements'.
        /// </summary>
        public ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities.SurfaceEntity[] Entities { get; set; }
    }
}

/*
 * Builds two vertical steel columns of height h. The first stands at (Px, Py, Pz) and the second
 * is Bx further along X. SetValues picks a UNP 200 channel and stores its StaticZENTEZOSection in
 * ColumnInnerSection. CreateParts reads that value, so SetValues has to have filled it first. The
 * two columns are turned 270° and 90° about Z, which is 180° apart, so the channels are mirrored
 * across the pair.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System.ComponentModel;
using FrameType = ZENTEZO.Structures.StructureElements.DataStructure.FrameTypes;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup
{
    public class DoubleChannelCrane : ColumnGroup
    {
        public DoubleChannelCrane() : base() { }

        public DoubleChannelCrane(Vector3d p1, float h) : base(p1, h) { }

        protected override void SetValues()
        {
            base.SetValues();
            types = ClumnTypes.DoubleChannelCrane;
            ColumnSection = new ChannelSection(ChannelSections.UNP, 200.0, 75.0);
            // Both frames get this same section object assigned in CreateParts, so they share one
            // instance.
            ColumnInnerSection = ColumnSection.StaticZENTEZOSection;
        }

        [Category("Size")]
        public float Bx { get; set; } = 250f;

        public float hara { get; set; } = 100f;

        public ChannelSection ColumnSection { get; set; }

        public GeometricSection ColumnInnerSection { get; set; }

        protected override void CreateParts()
        {
            base.CreateParts();
            // Clearing first means repeated CreateParts calls replace the pair rather than adding
            // two more frames each time.
            frames.Clear();
            elements.Clear();
            Frame frame = new Frame(new Vector3d(Px, Py, Pz), new Vector3d(Px, Py, Pz + h));
            frame.FrameSection = ColumnInnerSection;
            frame.ZRotate = 270.0;
            frame.CopyFrame = false;
            frame.Material = FrameSteelMaterial.FSt42;
            frame.FrameType = FrameType.Column;
            // With Px = 0, Bx = 250 and h = 3000, this column runs from (250, Py, Pz) to (250, Py,
            // Pz + 3000).
            Frame frame2 = new Frame(new Vector3d(Px + Bx, Py, Pz), new Vector3d(Px + Bx, Py, Pz + h));
            frame2.FrameSection = ColumnInnerSection;
            frame2.ZRotate = 90.0;
            frame2.CopyFrame = false;
            frame2.Material = FrameSteelMaterial.FSt42;
            frame2.FrameType = FrameType.Column;
            frames.Add(frame);
            frames.Add(frame2);
        }
    }
}

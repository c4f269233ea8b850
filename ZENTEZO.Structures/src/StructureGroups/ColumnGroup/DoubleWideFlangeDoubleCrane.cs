/*
 * Builds the same two-column layout as the channel version: columns of height h at Px and at Px +
 * Bx along X. The section here is an HE 300 wide flange, held as a plain GeometricSection that can
 * be edited under "Size". CreateParts wraps that section in a new ZENTEZOSection for each frame,
 * so the two frames hold separate section objects. Both columns use the same 270° Z rotation, so
 * they face the same way rather than being mirrored.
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
    public class DoubleWideFlangeDoubleCrane : ColumnGroup
    {
        public DoubleWideFlangeDoubleCrane() : base() { }

        public DoubleWideFlangeDoubleCrane(Vector3d p1, float h) : base(p1, h) { }

        protected override void SetValues()
        {
            base.SetValues();
            types = ClumnTypes.DoubleChannelCrane;
            ColumnSection = new WFSection(WFSections.HE, 300.0, 24.0, 16.0);
        }

        [Category("Size")]
        public float Bx { get; set; } = 250f;

        public float hara { get; set; } = 100f;

        [Category("Size")]
        public GeometricSection ColumnSection { get; set; }

        protected override void CreateParts()
        {
            base.CreateParts();
            frames.Clear();
            // Both lists are emptied so that each rebuild yields exactly the two frames added
            // below.
            elements.Clear();
            Vector3d vector3d = new Vector3d(Px, Py, Pz);
            Vector3d start = new Vector3d(Px, Py, Pz + h);
            Vector3d vector3d2 = new Vector3d(Px + Bx, Py, Pz);
            Vector3d start2 = new Vector3d(Px + Bx, Py, Pz + h);
            Frame frame = new Frame(vector3d, start);
            // A fresh wrapper for each frame, so the two columns do not share one section
            // instance.
            frame.FrameSection = new ZENTEZOSection(ColumnSection);
            frame.ZRotate = 270.0;
            frame.CopyFrame = false;
            frame.Material = FrameSteelMaterial.FSt42;
            frame.FrameType = FrameType.Column;
            Frame frame2 = new Frame(vector3d2, start2);
            frame2.FrameSection = new ZENTEZOSection(ColumnSection);
            // The same rotation as the first column, so both sections face the same direction.
            frame2.ZRotate = 270.0;
            frame2.CopyFrame = false;
            frame2.Material = FrameSteelMaterial.FSt42;
            frame2.FrameType = FrameType.Column;
            frames.Add(frame);
            frames.Add(frame2);
        }
    }
}

/*
 * Builds one vertical steel column from a stored wide-flange section. SetValues sets the type and
 * the section first. CreateParts then empties the inherited frame and element lists and adds a
 * single FSt42 column running from the base point up by h.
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
    /// <summary>
    /// Single HE 300 wide-flange column with the Normal type; Bx and hara do not affect its
    /// geometry.
    /// </summary>
    public class DoubleWideFlangeCrane : ColumnGroup
    {
        public DoubleWideFlangeCrane() : base() { }

        public DoubleWideFlangeCrane(Vector3d p1, float h) : base(p1, h) { }

        protected override void SetValues()
        {
            // The base call runs before the two assignments below, so those assignments are the
            // values the group keeps after SetValues.
            base.SetValues();
            types = ClumnTypes.Normal;
            ColumnSection = new WFSection(WFSections.HE, 300.0, 24.0, 16.0);
        }

        [Category("Size")]
        public float Bx { get; set; } = 200f;

        public float hara { get; set; } = 100f;

        [Category("Size")]
        public GeometricSection ColumnSection { get; set; }

        protected override void CreateParts()
        {
            base.CreateParts();
            // Clearing after base.CreateParts drops whatever the base added, so frames ends up
            // holding just the one column added below.
            frames.Clear();
            elements.Clear();
            Vector3d start = new Vector3d(Px, Py, Pz);
            Vector3d end = new Vector3d(Px, Py, Pz + h);
            // Only one column is made, standing h tall from the base point.
            Frame frame = new Frame(start, end);
            frame.FrameSection = new ZENTEZOSection(ColumnSection);
            // A fixed 270° turn about the frame axis orients the section on the column.
            frame.ZRotate = 270.0;
            frame.CopyFrame = false;
            frame.Material = FrameSteelMaterial.FSt42;
            frame.FrameType = FrameType.Column;
            frames.Add(frame);
        }
    }
}

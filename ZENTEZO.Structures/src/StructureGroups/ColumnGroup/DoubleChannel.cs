/*
 * Defines a column group with an editable width and one primary section. That section is read from
 * and written to the StructurePart kept under ColumnPartKey on the first part column. Setting it
 * stores the value and then calls UpdateStructureGroups. Construction from a point and a height
 * goes through the base placement, whose virtual SetValues call already reaches this override,
 * before SetValues runs once more.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart;
using ZENTEZO.Structures.StructureElements.Frames.Properties;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup
{
    public class DoubleChannel : ColumnGroup
    {
        private float bx;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DoubleChannel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DoubleChannel(Vector3d p1, float h) : base(p1, h)
        {
            // Second run of SetValues; the base constructor already invoked this override through
            // CreateColumnGroup.
            SetValues();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetValues()
        {
        }

        [Category("Size")]
        public float Bx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [Category("Size")]
        public GeometricSection ColumnSection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                PartColumn partColumn = this.PartColumns[0];

                // Needs a first part column whose ColumnPartKey entry is a StructurePart;
                // otherwise the as cast yields null and reading Section throws
                // NullReferenceException.
                StructurePart structurePart = partColumn.Tag[ColumnPartKey] as StructurePart;

                return structurePart.Section;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                PartColumn partColumn = this.PartColumns[0];

                StructurePart structurePart = partColumn.Tag[ColumnPartKey] as StructurePart;

                structurePart.Section = value;

                // Refreshes the group only after the new section is stored on the part.
                this.UpdateStructureGroups();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateParts()
        {
        }
    }
}

/*
 * Defines a column group whose editable sizes are a width and two cross-sections, both taken from
 * the first part column. ColumnSection and ColumnSection2 each find the StructurePart stored under
 * ColumnPartKey in that column's tag. Their setters write the new section back and then call
 * UpdateStructureGroups. The positioned constructor first runs the base placement, which already
 * reaches this class's SetValues override through virtual dispatch, and then calls SetValues a
 * second time.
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
    public class ChannelWideflange : ColumnGroup
    {
        private float bx;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChannelWideflange()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChannelWideflange(Vector3d p1, float h) : base(p1, h)
        {
            // This is the second SetValues call for the instance: the base constructor's
            // CreateColumnGroup already ran this override by virtual dispatch, before this body
            // started.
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

                // The as cast yields null when the tag entry is not a StructurePart, and the
                // Section access then throws NullReferenceException; ColumnSection2 handles that
                // case by checking for null.
                StructurePart structurePart = partColumn.Tag[ColumnPartKey] as StructurePart;

                return structurePart.Section;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                PartColumn partColumn = this.PartColumns[0];

                StructurePart structurePart = partColumn.Tag[ColumnPartKey] as StructurePart;

                structurePart.Section = value;

                // The refresh runs only after the section is stored on the part, so it works from
                // the new value.
                this.UpdateStructureGroups();
            }
        }

        [Category("Size")]
        public GeometricSection ColumnSection2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                PartColumn partColumn = this.PartColumns[0];

                StructurePart structurePart = partColumn.Tag[ColumnPartKey] as StructurePart;

                // A missing or non-StructurePart tag entry makes this getter return null instead
                // of throwing.
                return structurePart == null ? null : structurePart.Section2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                PartColumn partColumn = this.PartColumns[0];

                StructurePart structurePart = partColumn.Tag[ColumnPartKey] as StructurePart;

                // With no StructurePart the setter returns silently, leaving the section unchanged
                // and skipping the UpdateStructureGroups refresh.
                if (structurePart == null)
                {
                    return;
                }

                structurePart.Section2 = value;

                this.UpdateStructureGroups();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateParts()
        {
        }
    }
}

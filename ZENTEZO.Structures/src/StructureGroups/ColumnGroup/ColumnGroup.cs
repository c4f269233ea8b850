/*
 * Base type for column groups that are placed by a point and a height, hold part columns and part
 * beams, and expose their combined cross-section and local axes. CreateColumnGroup raises the
 * given point by the height into P1 and keeps the height in h. When no steel column is found,
 * GetCenter lowers P1 by that same height to get the original point back. Parts are linked to
 * their sections through tag entries keyed by ColumnPartKey and BeamPartkey. Section and
 * GetSeparatedSection read those entries with column parts first and beams second, skipping
 * missing ones. Subclasses implement CreateParts and may override SetValues, which runs from the
 * positioned constructor.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;
using SectionDesigner;
using System.Collections.Generic;
using System.Windows.Media;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart;
using ZENTEZO.Structures.FrameArray;
using CoreApi.Alingment;
using ZENTEZO.Structures.StructureElements.Frames.Properties;
using SectionDesigner.GroupSections;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup
{
    public abstract class ColumnGroup : StructureGroup
    {
        /// <summary>
        /// Height passed to CreateColumnGroup; GetCenter subtracts it from P1 to get back the
        /// original base point.
        /// </summary>
        internal float h = 0;
        private SplitInfo splitInfo = null;

        /// <summary>
        /// Tag key under which each part column keeps its StructurePart; it is static, so every
        /// group and subclass shares the same key.
        /// </summary>
        protected static string ColumnPartKey = "ColumnPart";

        /// <summary>
        /// Tag key under which each part beam keeps its StructurePart; Section and
        /// GetSeparatedSection look beams up with it.
        /// </summary>
        protected static string BeamPartkey = "BeamPart";

        private FrameSteelMaterial material;

        private List<PartColumn> partscolumns = new List<PartColumn>();
        private List<PartBeam> partbeams = new List<PartBeam>();

        private SteelColumn basecolumn;

        /// <summary>
        /// Each concrete group supplies its own part layout here; both shown subclasses override
        /// it.
        /// </summary>
        protected abstract void CreateParts();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnGroup()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnGroup(Vector3d p1, float h)
        {
            // Calls the virtual SetValues through CreateColumnGroup, so a subclass override runs
            // before the subclass constructor body.
            this.CreateColumnGroup(p1, h);
        }

        public Vector3d P1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public float H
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

        public Vector3d StartPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Places StartPoint directly above P1 by H, keeping X and Y unchanged.
                return new Vector3d(this.P1.X, this.P1.Y, this.P1.Z + this.H);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateColumnGroup(Vector3d p1, float h)
        {
            // Stores the raised point rather than p1 itself; for example p1 (2,3,0) with h 4 gives
            // P1 (2,3,4).
            this.P1 = p1 + new Vector3d(0, 0, h);
            // Kept so GetCenter can undo the raise: (2,3,4) minus (0,0,4) returns (2,3,0).
            this.h = h;
            // Runs last, so an override sees P1 and h already set.
            this.SetValues();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SetValues()
        {
        }

        public SplitInfo SplitInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual SteelColumn[] GetFoundationColumns()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Checkpoint()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureGroupsInner()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopy(CopyData data)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(CopyData data)
        {
        }

        public override MoveInfo MoveInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopyProperties()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d GetCenter()
        {
            // Needs at least one frame element; when the first one is not a SteelColumn, the as
            // cast gives null and the fallback below is used.
            ZENTEZO.Structures.StructureElements.Frames.SteelColumn steelcolumn = this.GetFrameElements()[0] as ZENTEZO.Structures.StructureElements.Frames.SteelColumn;

            if (steelcolumn != null)
            {
                // For a steel column, the center comes from its frame shape's HM_Xyz point instead
                // of from P1.
                return steelcolumn.Frame.Shape.HM_Xyz as Vector3d;
            }
            // The fallback reverses the height offset added in CreateColumnGroup, giving back the
            // point the group was created at.
            return this.P1 - new Vector3d(0, 0, this.h);
        }

        public FrameSteelMaterial Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public PartColumn[] PartColumns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddPartColumn(PartColumn partcolumn)
        {
        }

        public PartBeam[] PartBeams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddPartBeam(params PartBeam[] partbeam)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageSource GetImage(int width, int height)
        {
            return null;
        }

        private Column BaseColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public GeometricSection Section
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no parts, or with none that resolve to a section, the result is an empty
                // GroupSection.
                GroupSection groupSection = new GroupSection();

                foreach (PartColumn partcolumn in this.PartColumns)
                {
                    GroupSectionPart groupSectionPart = this.GetColumnSectionPart(partcolumn);

                    if (groupSectionPart == null)
                    {
                        // Columns with no section part are left out, so the group section has only
                        // as many column entries as resolved parts.
                        continue;
                    }

                    groupSection.InsertSection(groupSectionPart);
                }

                foreach (PartBeam partbeam in this.PartBeams)
                {
                    // A beam whose tag entry is not a StructurePart gives null here and is skipped
                    // below.
                    StructurePart structurePart = partbeam.Tag[BeamPartkey] as StructurePart;

                    if (structurePart == null)
                    {
                        continue;
                    }
                    // Beams are inserted after all columns, so column sections always come first
                    // in the group.
                    groupSection.InsertSection(structurePart.Section);
                }

                return groupSection;
            }
        }

        public Vector3d Axis1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Takes the HD_Xyz direction of the first column core element's frame, so at least
                // one core element must exist.
                return base.GetColumnCoreElements()[0].Frame.HD_Xyz as Vector3d;
            }
        }

        public Vector3d Axis2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Combines that same HD_Xyz direction with the base column's P1-to-P2 direction
                // using the ^ operator, then normalizes the result to unit length.
                return ((base.GetColumnCoreElements()[0].Frame.HD_Xyz as Vector3d) ^ (this.BaseColumn.Frame.P2 - this.BaseColumn.Frame.P1)).GetNormalizedValue();
            }
        }

        public Vector3d Axis3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Derived from Axis1 and Axis2 with the same ^ operator and normalized, so it
                // changes whenever either of them does.
                return (this.Axis1 ^ this.Axis2).GetNormalizedValue();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GeometricSection GetSeparatedSection()
        {
            // Counts only columns that resolved to a section part, so a leading null part does not
            // take the first slot.
            int num = 0;

            GroupSection groupSection = new GroupSection();

            foreach (PartColumn partcolumn in this.PartColumns)
            {
                GroupSectionPart groupSectionPart = this.GetColumnSectionPart(partcolumn);
                
                if (groupSectionPart == null)
                {
                    continue;
                }

                if (num == 0)
                {
                    // The first resolved column goes into Section1 as a plain section. For
                    // example, parts [null, A, B] put A in Section1 and insert B as a separate
                    // part.
                    groupSection.Section1.InsertSection(groupSectionPart.Section);
                }
                else
                {
                    // Every later resolved column is added as its own GroupSectionPart, keeping it
                    // separate from the first column.
                    groupSection.InsertSection(groupSectionPart);
                }
                num++;
            }

            foreach (PartBeam partbeam in this.PartBeams)
            {
                StructurePart structurePart = partbeam.Tag[BeamPartkey] as StructurePart;

                if (structurePart == null)
                {
                    continue;
                }

                // Beams follow the same rule as in Section: any beam without a StructurePart is
                // skipped, and the rest are added after the columns.
                groupSection.InsertSection(structurePart.Section);
            }
            return groupSection;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GroupSectionPart GetColumnSectionPart(PartColumn partColumn)
        {
            return null;
        }

        public float RotateDockAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        public float RotationAngle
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

        public FrameVerticalDock VerticalDock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(FrameVerticalDock);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float VerticalOfset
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

        public FrameHorizontalDock HorizontalDock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(FrameHorizontalDock);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float HorizontalOfset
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

        public FrameRotateDock RotateDock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(FrameRotateDock);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ColumnGroup[] GetColumnGroups()
        {
            return null;
        }
    }
}

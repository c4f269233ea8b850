using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;
using Drawing;
using Drawing.Geometries;
using Drawing.Enums;
using System.Windows.Controls;
using ZENTEZO.Structures.CopyOperations;
using SectionDesigner;
using System.Windows.Controls.Primitives;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    /// <summary>
    /// Links two column groups to crane beams built from a selectable section, defaulting to IPE
    /// 160.
    /// </summary>
    public class CraneMacro2 : CranemakroBase
    {
        /// <summary>
        /// Key strings are shared by every instance; changing them changes the keys all instances
        /// use.
        /// </summary>
        protected static string FrameLeftKey = "LeftFrame";
        protected static string FrameRightKey = "RightFrame";
        protected SectionSelector cranebeamsection = SectionSelector.IPE_160;

        /// <summary>
        /// Both column groups start null until a constructor or setter fills them.
        /// </summary>
        SteelColumn[] columngroup1;
        SteelColumn[] columngroup2;
        public CraneMacro2()
        {
        }
        internal override void CreateSampleElement()
        {
        }
        /// <summary>
        /// This constructor leaves the column groups, height and section unassigned, so the
        /// instance matches one made with the parameterless constructor.
        /// </summary>
        public CraneMacro2(SteelColumn[] columngroup1, SteelColumn[] columngroup2, float h, GeometricSection sec)
        {

        }
        /// <summary>
        /// Returns null, so callers must handle a missing left frame list.
        /// </summary>
        public override Frame[] GetleftFrames()
        {
            return null;
        }

        public override Frame[] GetRightFrames()
        {
            return null;
        }

        /// <summary>
        /// Always null as written; check before iterating.
        /// </summary>
        public SteelBeam[] BeamLeft
        {
            get
            {
                return null;
            }
        }

        public SteelBeam[] BeamRight
        {
            get
            {
                return null;
            }
        }
        public void CreateCraneMacro(SteelColumn[] colgur1, SteelColumn[] colgur2)
        {

        }

        protected internal override void SetDependedElements()
        {
        }



        /// <summary>
        /// The getter returns null whatever the setter was given, so a value set here cannot be
        /// read back.
        /// </summary>
        public SteelColumn[] ColumnGroup1
        {
            get
            {
                return null;
            }
            internal set
            {
            }
        }

        public SteelColumn[] ColumnGroup2
        {
            get
            {
                return null;
            }
            internal set
            {
            }
        }

        protected override void UpdateStructureGroupsInner()
        {
        }

        /// <summary>
        /// The getter returns null even though the backing field starts at IPE 160.
        /// </summary>
        public SectionSelector CraneBeamSection
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        private void UpdateCraneBeams()
        {
        }

        /// <summary>
        /// Returns null, so copy callers must handle a missing copy.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            return null;
        }

        public override StructureGroup CreateCopyProperties()
        {
            return null;
        }
    }
}

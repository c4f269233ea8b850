namespace ZENTEZO.Structures.FrameSections
{
    public partial class SectionSelector
    {
        /// <summary>
        /// Called when a group that uses the selector sets its depended elements; the selector is
        /// shared by value and keeps no elements of its own to update.
        /// </summary>
        public void SetDependedElements()
        {
        }

        /// <summary>
        /// Where a selector is used (a truss's members get their own kinds).
        /// </summary>
        public enum context_Type
        {
            None,
            Truss
        }

        public context_Type Context { get; set; }

        /// <summary>
        /// A selector of the section for the given use and kind of member.
        /// </summary>
        public SectionSelector(SectionDesigner.GeometricSection section, context_Type context, CoreApi.Design.SectionClass.SectionSelectorSectionType type) : this(section)
        {
            Context = context;
            SectionType = type;
        }

        /// <summary>
        /// The depth and the flange thickness of the selected section.
        /// </summary>
        public double Height => Section?.GetBound().Height ?? 0;

        public double FlangeThickness => Section?.tf ?? 0;

        /// <summary>
        /// The tilt of the section a reference column gives it (degrees).
        /// </summary>
        public float Angle { get; set; }

        public float PlumbAngle { get; set; }

        /// <summary>
        /// Gives the member this section and placement.
        /// </summary>
        public void SetSectionByFlangeThickness(StructureElements.Frames.Frame frame)
        {
            frame.SectionSelector = this;
            frame.Section = Section;
            frame.RotationAngle = RotationAngle;
        }

        /// <summary>
        /// The section's width direction in its plane (Y across the depth Z), turned by its
        /// rotation and reversed when flipped in X.
        /// </summary>
        public static ZENTEZO.Graphics.Vector3d GetWidthDirection(SectionSelector selector)
        {
            var a = selector.RotationAngle * System.Math.PI / 180;
            var width = new ZENTEZO.Graphics.Vector3d(0, System.Math.Cos(a), System.Math.Sin(a));
            return selector.FlipX ? width.Negated() : width;
        }

        /// <summary>
        /// The section's depth direction (Z) in its plane, turned by its rotation and reversed
        /// when flipped in Y.
        /// </summary>
        public ZENTEZO.Graphics.Vector3d Normal
        {
            get
            {
                var a = RotationAngle * System.Math.PI / 180;
                var normal = new ZENTEZO.Graphics.Vector3d(0, -System.Math.Sin(a), System.Math.Cos(a));
                return FlipY ? normal.Negated() : normal;
            }
        }
    }
}

namespace ZENTEZO.Structures.FrameSections
{
    public partial class SectionSelector
    {
        /// <summary>
        /// The members that take the selector's section: the main ones and (for a brace) the middle
        /// ones.
        /// </summary>
        public System.Collections.Generic.List<StructureElements.Frames.Frame> Frames1 { get; } = new System.Collections.Generic.List<StructureElements.Frames.Frame>();

        public System.Collections.Generic.List<StructureElements.Frames.Frame> Frames2 { get; } = new System.Collections.Generic.List<StructureElements.Frames.Frame>();

        /// <summary>
        /// The section chosen (null while none is).
        /// </summary>
        public SectionDesigner.GeometricSection SelectedSection => Section;
    }
}

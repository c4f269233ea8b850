using ZENTEZO.Geometry;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members of SteelBeam that the beam groups use.
    public partial class SteelBeam : StructureGroups.SpaceTrusses.IFiniteElement
    {
        LocationPointVecrtor locationpoints;

        /// <summary>
        /// The beam's placement in its group: end points and cross directions (from its end points
        /// while none was given).
        /// </summary>
        public LocationPointVecrtor LocationPoints
        {
            get => locationpoints ??= new LocationPointVecrtor(DrawStart, DrawEnd);
            set => locationpoints = value;
        }

        /// <summary>
        /// The sheeting laid on the beam, if any.
        /// </summary>
        public SheetingSection SheetingSection { get; set; }

        /// <summary>
        /// Whether the beam has been made in the model yet (a copy is not).
        /// </summary>
        public bool IsCreareted { get; set; }

        /// <summary>
        /// Takes the section, material and sheeting of the other beam.
        /// </summary>
        public void SetCopyProperty(SteelBeam other)
        {
            Section = other.Section;
            FrameMaterial = other.FrameMaterial;
            SectionSelector = other.SectionSelector;
            SheetingSection = other.SheetingSection;
        }

        /// <summary>
        /// Lays the beam's edge lines in its two side planes, at the offset from them, on each
        /// side that has none yet.
        /// </summary>
        public void InsertEdgeBeamsIfNone(double ofset)
        {
            LocationPoints.Aling(Alings.PositionConstarints.PlaneAlingType.Left, (float)ofset, false);
            LocationPoints.Aling(Alings.PositionConstarints.PlaneAlingType.Right, (float)ofset, false);
        }

        /// <summary>
        /// Gives the beam the sheeting where it has none, and divides its mesh by the sheets' length.
        /// </summary>
        public void InsertSheetingsIfNot(SheetingSection section)
        {
            SheetingSection ??= section;
            LocationPoints.SheetingMeashOfset(SheetingSection.MaximumLength);
        }

        /// <summary>
        /// Values a group gives the beam for its analysis model (a stair's members are not drawn there).
        /// </summary>
        public AdditionalInformationList AdditionalInformations { get; } = new AdditionalInformationList();

        /// <summary>
        /// A steel beam on the frame's line with its section and material (and, from a steel
        /// beam, its section selector and sheeting).
        /// </summary>
        public SteelBeam(Frame frame) : this(frame.StartPoint, frame.EndPoint, frame.Section, frame.FrameMaterial as Materials.FrameSteelMaterial)
        {
            if (frame is SteelBeam beam)
                SetCopyProperty(beam);
        }

        /// <summary>
        /// A beam of the group with the section, its section selector on it (its ends set after).
        /// </summary>
        public SteelBeam(SectionDesigner.GeometricSection section, StructureGroups.StructureGroup group) : this(new Graphics.Vector3d(), new Graphics.Vector3d(), section, null)
        {
            ParentGroup = group;
            SectionSelector = new FrameSections.SectionSelector(section);
        }
    }

    /// <summary>
    /// A value given to an element by name, with its type and the group that gave it.
    /// </summary>
    public class AdditionalInformation
    {
        public string Name { get; set; }

        public object Value { get; set; }

        public System.Type Type { get; set; }

        public string Group { get; set; }
    }

    public class AdditionalInformationList : System.Collections.Generic.List<AdditionalInformation>
    {
        public void Add(string name, object value, System.Type type, string group)
        {
            Add(new AdditionalInformation { Name = name, Value = value, Type = type, Group = group });
        }
    }
}

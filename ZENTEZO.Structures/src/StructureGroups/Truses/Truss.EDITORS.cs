using SectionDesigner;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public partial class Truss
    {
        /// <summary>
        /// The kind of section the top and bottom chords take at the ends that sit on connected
        /// columns, as chosen in the truss section editor.
        /// </summary>
        public SectionTypes TopChordSectionType { get; set; }

        public SectionTypes BottomChordSectionType { get; set; }
    }
}

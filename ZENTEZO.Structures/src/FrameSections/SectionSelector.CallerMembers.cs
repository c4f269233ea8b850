using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections
{
    // Values the callers of SectionSelector set and read under these names.
    public partial class SectionSelector
    {
        public GeometricSection CurrentFrameSection { get; set; }

        public float GroupLength { get; set; }

        /// <summary>
        /// A selector of the catalogue's IPE 160.
        /// </summary>
        public static SectionSelector IPE_160 => FromCatalogue("Flange", "IPE160");

        /// <summary>
        /// A selector of the catalogue's section of that group and name.
        /// </summary>
        public static SectionSelector FromCatalogue(string group, string name) => new SectionSelector(((DataBases.ArcelorSection)System.Array.Find(DataBases.SectionDataBase.GetSectionGroup(group).Sections, s => s.SectionName == name)).CreateShapeCopy());

        /// <summary>
        /// The section's depth, the section, and this selector set as the other one.
        /// </summary>
        public float GetH() => (float)Height;

        public GeometricSection GetSectionObject() => Section;

        public void Update(SectionSelector other) => ZENTEZO.Structures.CopyOperations.ObjectCopier.Copy(other, this);

        public bool IsSelected { get; set; }

        public float Width { get; set; }
    }
}

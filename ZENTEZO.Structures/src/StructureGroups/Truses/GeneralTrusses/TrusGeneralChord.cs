using ZENTEZO.Structures.StructureElements.Frames;
namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    /// <summary>
    /// A general truss whose chords are laid on chord points (scaffold trusses, the general truss
    /// editor): the height of its chord section is set from the editor.
    /// </summary>
    public class TrusGeneralChord : GeneralTruss
    {
        public float SectionHeight { get; set; }

        public Frame[] GetTopFrames() => TopChordBeams;

        public Frame[] GetBottomFrames() => BottomChordBeams;
    }
}

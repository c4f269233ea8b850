using ZENTEZO.Structures.FrameSections;

namespace ZENTEZO.Structures.Changes
{
    /// <summary>
    /// An object that carries a frame section (a change records it).
    /// </summary>
    public interface INeedFrameSection
    {
        SectionContainer FrameSection { get; }
    }
}

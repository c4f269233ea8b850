using Designer.Infos;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer
{
    /// <summary>
    /// Finds whether a frame has a castellated section, and makes the design info of it.
    /// </summary>
    public class CastellatedSectionFinder
    {
        public bool TryCreateCheck(Frame frame, out CastellatedSectionInfo info)
        {
            info = null;
            if (frame?.Section is not CastellatedSection section)
                return false;
            info = new CastellatedSectionInfo(frame, frame.Material, section);
            return true;
        }
    }
}

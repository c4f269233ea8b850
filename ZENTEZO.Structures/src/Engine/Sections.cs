using System.Linq;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.FrameSections.SingleSections;

namespace ZENTEZO.Engine
{
    /// <summary>
    /// The girt section engine: channel girts from the section catalogues.
    /// </summary>
    public class Sections
    {
        /// <summary>
        /// A copy of the channel of that name from any loaded catalogue (null when none); a
        /// catalogue channel keeps its own sizes whatever the girt steel's E and fy.
        /// </summary>
        public ChannelSection GetChannelGirtSection(double E, double fy, string name)
        {
            return SectionDataBase.GetAllSections().OfType<ArcelorSection>().Select(s => s.SectionName == name ? s.CreateShapeCopy() as ChannelSection : null).FirstOrDefault(s => s != null);
        }
    }
}

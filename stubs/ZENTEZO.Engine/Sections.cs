// Stand-in for the girt section engine (ZENTEZO.Engine.Sections), a library that no part holds
// and no registry serves: DoubleChannelGirt asks it for a channel girt of a name the section
// catalogue lacks. Nothing stands behind it here: it knows no girt sections and gives none.
namespace ZENTEZO.Engine
{
    public class Sections
    {
        /// <summary>
        /// The channel girt section of the name for a steel of modulus E and yield stress fy; none
        /// here (null).
        /// </summary>
        public dynamic GetChannelGirtSection(double E, double fy, string name)
        {
            return null;
        }
    }
}

using System.Collections.Generic;

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
    public sealed partial class TekilLoadsFrame
    {
        /// <summary>
        /// True when the results are also sampled at the load point; the pieces made by
        /// SplitLoadToFrames keep the setting.
        /// </summary>
        public bool SplitResults { get; set; }

        /// <summary>
        /// Pieces of this load on the elements of its frame group, made by SplitLoadToFrames.
        /// </summary>
        internal List<TekilLoadsFrame> grupelemanlara_yayilmis_yuk = new List<TekilLoadsFrame>();
    }
}

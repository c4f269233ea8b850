using ZENTEZO.Graphics;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// Ucun kesmeler için kullanılır
    /// </summary>
    public class EndCutFindInfo
    {
        /// <summary>
        /// Kesilen çerçeveyi içerir
        /// </summary>
        public Frame EndCuttedFrame { get; set; }
        /// <summary>
        /// Eğer çerçevenin başlangıç arayan kesmesi ise true
        /// </summary>
        public bool IsStartCut { get; set; } = true;

        public EndCutFindInfo()
        {
        }

        /// <summary>
        /// The end cut of the frame found as a member of the connection, at the start or end node
        /// the option checks.
        /// </summary>
        public EndCutFindInfo(Frame frame, object member, object instance, int checkoption)
        {
            EndCuttedFrame = frame;
            IsStartCut = checkoption == (int)FrameCheckOption.StartNodeCheck;
        }

    }
}

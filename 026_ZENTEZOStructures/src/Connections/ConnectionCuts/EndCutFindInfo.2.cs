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

    }
}

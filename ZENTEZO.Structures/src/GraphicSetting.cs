using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures;
using ZENTEZO;
using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Manages  <see cref="Structures"/> graphic settings.
    /// </summary>
    public static class GraphicSetting
    {
        /// <summary>
        /// Determines to draw bolt cut.
        /// </summary>
        public static bool DrawBoltCut = false;
        /// <summary>
        /// Determines to draw rebars.
        /// </summary>
        public static bool ShowRebars = false;
    }
}

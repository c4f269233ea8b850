using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Brace
{
    public partial class BraceConnectionEndPipe
    {
        /// <summary>
        /// True for the first brace on the main frames: no plate of the brace's is shared with
        /// them yet, so it takes the gusset made for it (PossibleGussetsOfInitBrace).
        /// </summary>
        public bool IsFirstBrace => Findplates(BraceFrame, mainFrame).Length == 0;

        /// <summary>
        /// The brace the connection is made for.
        /// </summary>
        public Frame BraceFrame => SubFrame?.FirstOrDefault();
    }
}

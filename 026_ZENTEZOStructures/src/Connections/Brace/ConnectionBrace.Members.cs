using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Brace
{
    public partial class BraceConnectionEndPipe
    {
        /// <summary>
        /// True for the first brace of its group (it takes one of the group's gussets).
        /// </summary>
        public bool IsFirstBrace { get; set; }

        /// <summary>
        /// The brace the connection is made for.
        /// </summary>
        public Frame BraceFrame => SubFrame?.FirstOrDefault();
    }
}

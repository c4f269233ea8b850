/*
 * Holds three settable values for a macro array: a FrameArray.SplitInfo, a Vector3d direction and
 * a StructureBaseElement in CopyBaseElements; the constructor sets nothing.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures
{
    namespace Usermakros
    {

        public class MacroArraycs
        {

            public FrameArray.SplitInfo SplitInfo { get; set; }
            public Vector3d Direction { get; set; }
            public StructureBaseElement CopyBaseElements { get; set; }
            public MacroArraycs()
            {

            }
        }
    }
}

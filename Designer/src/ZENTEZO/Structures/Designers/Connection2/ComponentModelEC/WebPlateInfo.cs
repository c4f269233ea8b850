/*
 * Describes a web plate by bs, ts, ls, its Mode and WeldType, welda and a MaterialName. The
 * transverse tension, transverse compression and shear helpers each accept one.
 */
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public class WebPlateInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebPlateInfo()
        {
        }

        public double bs;
        public double ts;
        public double ls;
        public WebPlateMode Mode;
        public WebPlateWeldType WeldType;
        public double welda;
        public string MaterialName;
    }
}

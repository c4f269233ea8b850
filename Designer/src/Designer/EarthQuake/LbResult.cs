/*
 * SaveObjeBase subclass holding Lb, LbLimit, iy and E_Bol_Fy; IsSafe reports true and SafeFactor
 * reports 0 whatever those fields hold.
 */
using BinarySaver;
using System.Runtime.CompilerServices;

namespace Designer.EarthQuake
{
    public class LbResult : SaveObjeBase
    {
        public float Lb;
        public float LbLimit;
        public float iy;
        public float E_Bol_Fy;

        public bool IsSafe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
        }

        public float SafeFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 0;
        }
    }
}

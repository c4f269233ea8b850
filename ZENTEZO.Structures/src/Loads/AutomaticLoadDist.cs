/*
 * Takes a Structure in its constructor without keeping it, and offers Calculate, which has no
 * arguments, returns nothing and changes no state shown here.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Loads.SurfaceLoad;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Models.ModelGeometry;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Loads
{
    public class AutomaticLoadDist
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticLoadDist(Structure yapı)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Calculate()
        {


        }

    }
}

/*
 * A weld joining Main parts to Secondary parts. It holds sizes and effective throats above and
 * below, a shop-weld flag and a rotation offset.
 */
using Saver;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    public class WeldPart : SaveObjeBase
    {
        public double SizeBelow;
        public double SizeAbove;
        public double EffectiveThroatAbove;
        public double EffectiveThroatBelow;
        public bool ShopWeld;
        public double RotationOfset;
        public PartData[] Main;
        public PartData[] Secondary;
    }
}

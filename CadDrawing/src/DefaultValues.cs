/*
 * Holds shared drawing settings as public static fields that the static constructor sets before
 * any member is first used. They are not constant: any code can reassign them, and the new value
 * is then seen by every reader in the process, because instances carry none of them.
 */
using System.Runtime.CompilerServices;

namespace CadDrawing
{
    public class DefaultValues
    {
        public static bool IsBlackBackground;

        public static float textScale;

        public static int GridExtendOfset;

        public static int GridStoryDim;

        public static int GridStoryDimInner;

        public static int GridStoryPartDim;

        public static int mainsizeDin;

        public static int subelementsdim;

        public static int Cutdim;

        public static int boltholedim;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DefaultValues()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DefaultValues()
        {
            // Each integer below is smaller than the one before it, from 50 down to 10.
            IsBlackBackground = false;
            textScale = 0.75f;
            GridExtendOfset = 50;
            GridStoryDim = 40;
            GridStoryDimInner = 35;
            GridStoryPartDim = 30;
            mainsizeDin = 25;
            subelementsdim = 20;
            Cutdim = 15;
            boltholedim = 10;
        }
    }
}

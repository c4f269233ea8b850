/*
 * Provides static entry points for writing a Structure's constraints through a StringDataWriter
 * and for reading constraints back from an array of strings; both method bodies are empty, so
 * calling them has no effect.
 */
using ZENTEZO.Structures.Connections;
using System.Numerics;

namespace ZENTEZO.Structures.Saving.Dets
{
    public static class ConstaintSaver
    {
        #region WriteConstraint
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteConstaints(Structure yapı, StringDataWriter Writer)
        {

        }
        #endregion

        #region Read Constraints
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadConstaints(string[] datas)
        {
        }
        #endregion
    }
}

using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using System.IO;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.ZENTEZOImport
{
    /// <summary>
    /// Static helpers for linking a structure file to its connected steel model and for moving
    /// arrays of fixed-layout structs to and from binary streams.
    /// </summary>
    public static class LantaViaHelper
    {
        /// <summary>
        /// The flag decides whether a steel model is added along with the link information.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteSteelInfo(string wrkfullfilename, string st4file, bool çelikmodelekle)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void forcewriteinfo(string st4file, string writeinfo)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSteelConnected(string st4file)
        { return true; }

        /// <summary>
        /// The out flag reports whether a linked model exists, separately from the returned name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSteelFileName(string st4file, out bool bağlımodelvar) { bağlımodelvar = default; return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteTypes<T>(T[] objeler, BinaryWriter writer)
        { }

        /// <summary>
        /// T must be a struct so the bytes can be mapped onto its memory layout. The data length
        /// should be a whole multiple of the struct size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T[] ReadStructArray<T>(byte[] data) where T : struct
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T ReadUsingMarshalSafe<T>(byte[] data) where T : struct
        { return default; }
    }
}

/*
 * Static helpers around file paths, plus two generic routines that turn arrays of structs into raw
 * bytes and back through marshalling. WriteTypes writes each element's marshalled bytes one after
 * another, with no header or count. ReadStructArray therefore recovers the count only by dividing
 * the byte length by the struct size. Both sides must use the same T and the same layout.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZENTEZO.Structures.ZENTEZOImport
{
    public static class LantaViaHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteSteelInfo(string wrkfullfilename, string st4file, bool çelikmodelekle)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void forcewriteinfo(string st4file, string writeinfo)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSteelConnected(string st4file)
        { return true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSteelFileName(string st4file, out bool bağlımodelvar) { bağlımodelvar = default; return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteTypes<T>(T[] objeler, BinaryWriter writer)
        {
            // One unmanaged buffer of the struct's marshalled size is reused for every element. It
            // is freed in the finally block even when a write throws.
            var size = Marshal.SizeOf(typeof(T));
            var bytes = new byte[size];
            var ptr = Marshal.AllocHGlobal(size);
            try
            {
                foreach (var item in objeler)
                {
                    // With false, the buffer's previous contents are overwritten without first
                    // being released as a structure.
                    Marshal.StructureToPtr(item, ptr, false);
                    Marshal.Copy(ptr, bytes, 0, size);
                    writer.Write(bytes);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T[] ReadStructArray<T>(byte[] data) where T : struct
        {
            var size = Marshal.SizeOf(typeof(T));
            // Integer division drops a trailing partial record: 100 bytes with a 24-byte struct
            // gives 4 elements, and the last 4 bytes are ignored.
            var result = new T[data.Length / size];
            var record = new byte[size];
            for (int i = 0; i < result.Length; i++)
            {
                System.Array.Copy(data, i * size, record, 0, size);
                result[i] = ReadUsingMarshalSafe<T>(record);
            }
            return result;
        }

        /// <summary>
        /// The struct laid over the bytes, pinned while they are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T ReadUsingMarshalSafe<T>(byte[] data) where T : struct
        {
            var handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }
    }
}

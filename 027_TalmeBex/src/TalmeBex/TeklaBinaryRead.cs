using System.Collections.Generic;
using Saver;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    /// <summary>
    /// Point read and write helpers; each Read method must match the layout of its Write overload.
    /// </summary>
    public static class SavingExtension
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(this BinaryObjectWriter writer, Points3d vector3d)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(this BinaryObjectWriter writer, Points3d[] vector3d)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Points3d ReadPoint3d(this BinaryObjectReader reader)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Points3d[] ReadPoint3dArray(this BinaryObjectReader reader)
        {
            return null;
        }
    }

    /// <summary>
    /// Whole model held as lists, one per kind of object, written to and read from a single file.
    /// </summary>
    public class Yapı
    {
        public GridData Grid;
        public List<PartData> elemanlar;
        public List<WeldPart> welds;
        public List<BoltPart> bolts;
        public List<Fitting> planecuts;
        public List<BooleanCutData> booleancuts;

        /// <summary>
        /// Parts are referenced by save id from welds, bolts and cuts, so they need ids before
        /// those are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(string filename)
        {

        }

        /// <summary>
        /// Static factory that builds a new model from a file written by Save.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Yapı ReadFile(string filename)
        {
            return null;
        }


        /// <summary>
        /// Must read fields in the same order that WritePartData writes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadPartData(BinaryObjectReader reader, PartData part)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WritePartData(BinaryObjectWriter writer, PartData part)
        {

        }
    }
}

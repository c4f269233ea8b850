using ZENTEZO.Graphics;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.ZENTEZOImport
{
    /// <summary>
    /// Line-oriented reader over text fields, consumed in sequence by the overloaded R methods
    /// through a shared cursor.
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    internal class VB6Reader
    {
        /// <summary>
        /// Field values held in read order; the cursor indexes into this list.
        /// </summary>
        private List<string> parts;
        /// <summary>
        /// Position of the next value to hand out; every R call moves it forward by the number of
        /// values it returns.
        /// </summary>
        private int index;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal VB6Reader() { }

        /// <summary>
        /// Builds the reader from lines already split out of a file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal VB6Reader(string[] lines) { }

        /// <summary>
        /// Appends further lines behind the ones already queued, so the read order follows the
        /// order of the AddLines calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddLines(string[] lines) { }

        /// <summary>
        /// Overload taking a single string instead of a line array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddLines(string satirVirgullu) { }

        /// <summary>
        /// Each R overload fills its out parameters left to right. A caller must use the overload
        /// whose count and types match the record layout, or every later read shifts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out string p0)  { p0 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out string p0, out string p1, out string p2, out string p3, out string p4, out string p5, out string p6, out string p7)  { p0 = p1 = p2 = p3 = p4 = p5 = p6 = p7 = default; }

        /// <summary>
        /// Byte, int, float, double and short overloads differ only in the target type of the
        /// values they return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out byte p0)  { p0 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out byte p0, out byte p1)  { p0 = p1 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out int p0)  { p0 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out int p0, out int p1)  { p0 = p1 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out int p0, out int p1, out int p2, out int p3)  { p0 = p1 = p2 = p3 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out int p0, out int p1, out int p2, out int p3, out int p4)  { p0 = p1 = p2 = p3 = p4 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out float p0)  { p0 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out float p0, out float p1)  { p0 = p1 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out float p0, out float p1, out float p2, out float p3, out float p4, out float p5)  { p0 = p1 = p2 = p3 = p4 = p5 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0)  { p0 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1)  { p0 = p1 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2)  { p0 = p1 = p2 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3)  { p0 = p1 = p2 = p3 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4)  { p0 = p1 = p2 = p3 = p4 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5)  { p0 = p1 = p2 = p3 = p4 = p5 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6)  { p0 = p1 = p2 = p3 = p4 = p5 = p6 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7)  { p0 = p1 = p2 = p3 = p4 = p5 = p6 = p7 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7, out double p8)  { p0 = p1 = p2 = p3 = p4 = p5 = p6 = p7 = p8 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7, out double p8, out double p9)  { p0 = p1 = p2 = p3 = p4 = p5 = p6 = p7 = p8 = p9 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7, out double p8, out double p9, out double p10)  { p0 = p1 = p2 = p3 = p4 = p5 = p6 = p7 = p8 = p9 = p10 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7, out double p8, out double p9, out double p10, out double p11)  { p0 = p1 = p2 = p3 = p4 = p5 = p6 = p7 = p8 = p9 = p10 = p11 = default; }

        /// <summary>
        /// Widest double overload: fifteen values in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7, out double p8, out double p9, out double p10, out double p11, out double p12, out double p13, out double p14)  { p0 = p1 = p2 = p3 = p4 = p5 = p6 = p7 = p8 = p9 = p10 = p11 = p12 = p13 = p14 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0)  { p0 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1)  { p0 = p1 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2)  { p0 = p1 = p2 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2, out short p3)  { p0 = p1 = p2 = p3 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2, out short p3, out short p4)  { p0 = p1 = p2 = p3 = p4 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2, out short p3, out short p4, out short p5)  { p0 = p1 = p2 = p3 = p4 = p5 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2, out short p3, out short p4, out short p5, out short p6, out short p7)  { p0 = p1 = p2 = p3 = p4 = p5 = p6 = p7 = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2, out short p3, out short p4, out short p5, out short p6, out short p7, out short p8, out short p9)  { p0 = p1 = p2 = p3 = p4 = p5 = p6 = p7 = p8 = p9 = default; }

        /// <summary>
        /// Array overloads fill the caller's array in place. Its length sets how many values are
        /// taken, and the flag is passed on as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(short[] arr, bool Inids0Oku) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(float[] arr, bool Inids0Oku) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(double[] arr, bool Inids0Oku) { }

        /// <summary>
        /// Text-to-number helpers used by the R overloads; one gives an int, the other a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int SayiYapI(string t)
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double SayiYap(string t)
        { return default; }
    }
}

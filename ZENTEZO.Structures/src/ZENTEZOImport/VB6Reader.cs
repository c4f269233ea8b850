/*
 * Reads comma-separated text as one flat queue of trimmed tokens and hands them out in order
 * through typed out-parameter overloads. AddLines splits each line on commas and appends the
 * pieces, so line boundaries vanish and several lines form one stream. Every R overload pulls its
 * values through N, which reads at the shared cursor and advances it, so callers must ask for
 * values in exactly the order and types they appear. Integers, shorts and bytes are rounded from
 * the same decimal parse used for doubles, and an empty token reads as zero.
 */
using ZENTEZO.Graphics;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.ZENTEZOImport
{
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    internal class VB6Reader
    {
        /// <summary>
        /// Holds every token from every added line, in the order added. New lines are appended, so
        /// AddLines calls can be mixed with reads.
        /// </summary>
        private List<string> parts;
        /// <summary>
        /// Position of the next token to hand out. It starts at 0 and only grows, since no method
        /// resets it or moves it back.
        /// </summary>
        private int index;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal VB6Reader() { parts = new List<string>(); }

        /// <summary>
        /// Chains to the parameterless constructor first, so the list exists before the lines are
        /// added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal VB6Reader(string[] lines) : this() { AddLines(lines); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddLines(string[] lines) { foreach (var line in lines) AddLines(line); }

        /// <summary>
        /// Each piece is trimmed, so " 1.5 , 2" yields "1.5" and "2". A trailing comma adds an
        /// empty token, which later reads as 0 for numbers. A line with no comma adds one token.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddLines(string satirVirgullu) { parts.AddRange(satirVirgullu.Split(',').Select(d => d.Trim())); }

        /// <summary>
        /// Strings come back trimmed but otherwise unconverted. Reading past the last token throws
        /// ArgumentOutOfRangeException from the list indexer, and by then the cursor has already
        /// been incremented.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out string p0)  { p0 = N(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out string p0, out string p1, out string p2, out string p3, out string p4, out string p5, out string p6, out string p7)  { p0 = N(); p1 = N(); p2 = N(); p3 = N(); p4 = N(); p5 = N(); p6 = N(); p7 = N(); }

        /// <summary>
        /// A byte comes from a narrowing cast of the rounded int, so in an unchecked context a
        /// token of 300 wraps to 44 instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out byte p0)  { p0 = (byte)SayiYapI(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out byte p0, out byte p1)  { p0 = (byte)SayiYapI(N()); p1 = (byte)SayiYapI(N()); }

        /// <summary>
        /// The int comes from a float parse followed by rounding, so "2.6" gives 3. Because
        /// Math.Round rounds halves to even, "2.5" gives 2 and "3.5" gives 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out int p0)  { p0 = SayiYapI(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out int p0, out int p1)  { p0 = SayiYapI(N()); p1 = SayiYapI(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out int p0, out int p1, out int p2, out int p3)  { p0 = SayiYapI(N()); p1 = SayiYapI(N()); p2 = SayiYapI(N()); p3 = SayiYapI(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out int p0, out int p1, out int p2, out int p3, out int p4)  { p0 = SayiYapI(N()); p1 = SayiYapI(N()); p2 = SayiYapI(N()); p3 = SayiYapI(N()); p4 = SayiYapI(N()); }

        /// <summary>
        /// The value is parsed as a float and only widened to double inside SayiYap, so the cast
        /// back loses nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out float p0)  { p0 = (float)SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out float p0, out float p1)  { p0 = (float)SayiYap(N()); p1 = (float)SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out float p0, out float p1, out float p2, out float p3, out float p4, out float p5)  { p0 = (float)SayiYap(N()); p1 = (float)SayiYap(N()); p2 = (float)SayiYap(N()); p3 = (float)SayiYap(N()); p4 = (float)SayiYap(N()); p5 = (float)SayiYap(N()); }

        /// <summary>
        /// A double here still has only float precision, because the parse goes through
        /// ConvertFloat: "0.1" returns 0.10000000149011612.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0)  { p0 = SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1)  { p0 = SayiYap(N()); p1 = SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2)  { p0 = SayiYap(N()); p1 = SayiYap(N()); p2 = SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3)  { p0 = SayiYap(N()); p1 = SayiYap(N()); p2 = SayiYap(N()); p3 = SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4)  { p0 = SayiYap(N()); p1 = SayiYap(N()); p2 = SayiYap(N()); p3 = SayiYap(N()); p4 = SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5)  { p0 = SayiYap(N()); p1 = SayiYap(N()); p2 = SayiYap(N()); p3 = SayiYap(N()); p4 = SayiYap(N()); p5 = SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6)  { p0 = SayiYap(N()); p1 = SayiYap(N()); p2 = SayiYap(N()); p3 = SayiYap(N()); p4 = SayiYap(N()); p5 = SayiYap(N()); p6 = SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7)  { p0 = SayiYap(N()); p1 = SayiYap(N()); p2 = SayiYap(N()); p3 = SayiYap(N()); p4 = SayiYap(N()); p5 = SayiYap(N()); p6 = SayiYap(N()); p7 = SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7, out double p8)  { p0 = SayiYap(N()); p1 = SayiYap(N()); p2 = SayiYap(N()); p3 = SayiYap(N()); p4 = SayiYap(N()); p5 = SayiYap(N()); p6 = SayiYap(N()); p7 = SayiYap(N()); p8 = SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7, out double p8, out double p9)  { p0 = SayiYap(N()); p1 = SayiYap(N()); p2 = SayiYap(N()); p3 = SayiYap(N()); p4 = SayiYap(N()); p5 = SayiYap(N()); p6 = SayiYap(N()); p7 = SayiYap(N()); p8 = SayiYap(N()); p9 = SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7, out double p8, out double p9, out double p10)  { p0 = SayiYap(N()); p1 = SayiYap(N()); p2 = SayiYap(N()); p3 = SayiYap(N()); p4 = SayiYap(N()); p5 = SayiYap(N()); p6 = SayiYap(N()); p7 = SayiYap(N()); p8 = SayiYap(N()); p9 = SayiYap(N()); p10 = SayiYap(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7, out double p8, out double p9, out double p10, out double p11)  { p0 = SayiYap(N()); p1 = SayiYap(N()); p2 = SayiYap(N()); p3 = SayiYap(N()); p4 = SayiYap(N()); p5 = SayiYap(N()); p6 = SayiYap(N()); p7 = SayiYap(N()); p8 = SayiYap(N()); p9 = SayiYap(N()); p10 = SayiYap(N()); p11 = SayiYap(N()); }

        /// <summary>
        /// Fills fifteen values in one call, left to right, which is the order the tokens are
        /// consumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out double p0, out double p1, out double p2, out double p3, out double p4, out double p5, out double p6, out double p7, out double p8, out double p9, out double p10, out double p11, out double p12, out double p13, out double p14)  { p0 = SayiYap(N()); p1 = SayiYap(N()); p2 = SayiYap(N()); p3 = SayiYap(N()); p4 = SayiYap(N()); p5 = SayiYap(N()); p6 = SayiYap(N()); p7 = SayiYap(N()); p8 = SayiYap(N()); p9 = SayiYap(N()); p10 = SayiYap(N()); p11 = SayiYap(N()); p12 = SayiYap(N()); p13 = SayiYap(N()); p14 = SayiYap(N()); }

        /// <summary>
        /// Shorts are narrowed from the rounded int the same way, so in an unchecked context 40000
        /// wraps to -25536.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0)  { p0 = (short)SayiYapI(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1)  { p0 = (short)SayiYapI(N()); p1 = (short)SayiYapI(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2)  { p0 = (short)SayiYapI(N()); p1 = (short)SayiYapI(N()); p2 = (short)SayiYapI(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2, out short p3)  { p0 = (short)SayiYapI(N()); p1 = (short)SayiYapI(N()); p2 = (short)SayiYapI(N()); p3 = (short)SayiYapI(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2, out short p3, out short p4)  { p0 = (short)SayiYapI(N()); p1 = (short)SayiYapI(N()); p2 = (short)SayiYapI(N()); p3 = (short)SayiYapI(N()); p4 = (short)SayiYapI(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2, out short p3, out short p4, out short p5)  { p0 = (short)SayiYapI(N()); p1 = (short)SayiYapI(N()); p2 = (short)SayiYapI(N()); p3 = (short)SayiYapI(N()); p4 = (short)SayiYapI(N()); p5 = (short)SayiYapI(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2, out short p3, out short p4, out short p5, out short p6, out short p7)  { p0 = (short)SayiYapI(N()); p1 = (short)SayiYapI(N()); p2 = (short)SayiYapI(N()); p3 = (short)SayiYapI(N()); p4 = (short)SayiYapI(N()); p5 = (short)SayiYapI(N()); p6 = (short)SayiYapI(N()); p7 = (short)SayiYapI(N()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(out short p0, out short p1, out short p2, out short p3, out short p4, out short p5, out short p6, out short p7, out short p8, out short p9)  { p0 = (short)SayiYapI(N()); p1 = (short)SayiYapI(N()); p2 = (short)SayiYapI(N()); p3 = (short)SayiYapI(N()); p4 = (short)SayiYapI(N()); p5 = (short)SayiYapI(N()); p6 = (short)SayiYapI(N()); p7 = (short)SayiYapI(N()); p8 = (short)SayiYapI(N()); p9 = (short)SayiYapI(N()); }

        /// <summary>
        /// Array overloads fill the caller's array in place. Its length sets how many values are
        /// taken: from index 0 when the flag is set, else from 1 (the file's arrays count from 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(short[] arr, bool Inids0Oku) { for (int i = Inids0Oku ? 0 : 1; i < arr.Length; i++) arr[i] = (short)SayiYapI(N()); }

        /// <summary>
        /// Uses the same indexing as the short overload. With the flag clear and an array of length
        /// 4, only elements 1 to 3 are read and element 0 keeps its value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(float[] arr, bool Inids0Oku) { for (int i = Inids0Oku ? 0 : 1; i < arr.Length; i++) arr[i] = (float)SayiYap(N()); }

        /// <summary>
        /// An empty array, or a length-1 array with the flag clear, reads no tokens and leaves the
        /// cursor where it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void R(double[] arr, bool Inids0Oku) { for (int i = Inids0Oku ? 0 : 1; i < arr.Length; i++) arr[i] = SayiYap(N()); }

        /// <summary>
        /// Empty tokens become 0 without any parse. Other text is parsed as float and rounded, so
        /// digits beyond float precision are lost: 16777217 comes back as 16777216. Text that is
        /// not a number throws from float.Parse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int SayiYapI(string t)
        { return t.Length == 0 ? 0 : (int)System.Math.Round(SayiYap(t)); }

        /// <summary>
        /// Tokens arrive already trimmed, so a blank field has length 0 and yields 0 rather than a
        /// parse error. Splitting has consumed every comma, so a decimal comma can never reach
        /// ConvertFloat from here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double SayiYap(string t)
        { return t.Length == 0 ? 0 : Converter.ConvertFloat(t); }

        /// <summary>
        /// The next value; the cursor moves past it.
        /// </summary>
        private string N() => parts[index++];
    }
}

/*
 * An unsafe struct with an inline buffer of five ints and several small numeric fields. Its method
 * takes a NodeSt array and returns a ShellFE.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.ZENTEZOImport.FeResults
{
    public unsafe struct MeshGlobal
    {
        public fixed int I[5];
        public short Dos;
        public int PAN;
        public float D;
        public short KA;
        public short PierNo;
        public byte TYP;
        public byte ON;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZENTEZO.FiniteElements.ShellFE createshell(NodeSt[] nodes)
        { return default; }
    }
}

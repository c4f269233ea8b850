/*
 * A value-type record whose fields are all stored inline: short and int identifiers, two int
 * indices, five fixed float buffers of 42 elements, one of 21, and two Vec3D values. Because the
 * buffers are fixed arrays rather than references, the struct has a constant size and carries its
 * numbers with it when copied. The instance methods take an array of load cases together with a
 * frame, beam, panel or column. Their static companions take a single load case and hand back a
 * double array.
 */
using CoreApi;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures.ZENTEZOImport.FeResults;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Frames;

using ZENTEZO.Structures.StructureElements.ShearWalls;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.ZENTEZOImport.FeResults
{
    public unsafe struct FeaMemberResult
    {
        /// <summary>
        /// Field order and widths fix the struct's in-memory layout, so reordering or retyping any
        /// field changes its size and the offset of every field after it.
        /// </summary>
        public short KA;
        public short Mtyp;

        public short Kno;
        public int No;

        public int I;
        public int J;

        public short SN;

        /// <summary>
        /// MX, MY, TX, TY and MB each hold 42 floats and Nz holds half that count (21). These
        /// counts are part of the byte layout, so changing one shifts every later field.
        /// </summary>
        public fixed float MX[42];
        public fixed float MY[42];
        public fixed float TX[42];
        public fixed float TY[42];
        public fixed float MB[42];
        public fixed float Nz[21];
        public Vec3D V0;
        public Vec3D V1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillKirişliDöşemeBeamReasult(FloorConcrete floor, Beam beam, FrameFE feframe)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillSlapBeamReasult(Beam beam)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteResult(LoadCase[] loads, FrameFE frame)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writebeamresult(LoadCase[] loads, FrameFE frame)
        { }

        /// <summary>
        /// Unlike the instance writers, the static variants need no struct instance. They take one
        /// load case instead of an array and return a double array rather than nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] writebeamresultonlydüşey(FrameGroup framegroup, LoadCase loadcase)
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalculateLantaviaMaxForces(FrameGroup framegroup, LoadCase loadcase, Vector start, Vector end)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writecolumnresult(LoadCase[] loads, FrameFE frame)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] writecolumnresultonlydüşey(FrameGroup framegroup, LoadCase loadcase)
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WritePanelResult(LoadCase[] loads, ShearWall2PH wall)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] writepanelresultonlydüşey(ShearWall2PH wall, LoadCase loadcase)
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WritemeshFrame(LoadCase[] loads, Column wall)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] WritemeshFrameonlydüşey(LoadCase loads, Column wall)
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void write_column_shearwall(LoadCase[] loads, Column wall)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double[] write_column_shearwallonlydüşey(LoadCase loads, Column wall)
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void writepolygonkolon(LoadCase[] loads, Column wall)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] writepolygonkolondüşeyonly(Column wall, LoadCase loadcase)
        { return default; }
    }
}

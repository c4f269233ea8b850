/*
 * A class with public arrays of mesh, coordinate, beam, link, global displacement and member
 * records, and private period, frequency, mode and count fields. One method takes three
 * BinaryReader streams. Three others return drawing entities, displacement arrays and modal case
 * results.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using System.IO;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.ZENTEZOImport.FeResults;
using ZENTEZO.Structures.Grids;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Diagnostics.CodeAnalysis;

namespace ZENTEZO.Structures.ZENTEZOImport.FeResults
{
    public class Lantaviaresultreader
    {
        public MeshGlobal[] MeshG;
        public KoorGlobal[] KoorG;
        public FeaBeam0[] FeaBeam;
        public Rlink0[] FeaLink;
        public FeaGlobalDeplasman[] FeaGdep;
        public FeaMemberResult[] FeaMember;
        private double[] FeaTper;
        private double[] Frekans;
        private int feamk;
        private int FeaModSa;
        private float FeaMkutleOran;
        /// <summary>
        /// A jagged array: one inner double array per entry, each sized on its own.
        /// </summary>
        public double[][] modshapes;
        private int NCOMBINE;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lantaviaresultreader()
        { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void readsta4data(BinaryReader reader, BinaryReader readermod, BinaryReader readerfvec) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entity[] creteentities()
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[][] getdisplacements()
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModalCaseResult[] getmoderesults()
        { return default; }
    }
}

/*
 * Holds the data of one frame element in a finite element model: its end nodes, sections, end
 * releases, flags and a cache of results for each load case. CacheResult builds a
 * FrameResultStatic for a case and stores it, and RemoveResult and ClearResults drop cached
 * results. Axial force is read from the internal forces at mid-length, and combinations are routed
 * through the same path. The local axes give both the 3×3 rotation matrix and the 12×12
 * transformation built from it.
 */
#pragma warning disable

using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using System.Runtime.CompilerServices;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Elements;
using System.Collections.Generic;
using ZENTEZO.FiniteElements.Springs;

namespace ZENTEZO.FiniteElements
{

    public partial class FrameFE : FiniteElement
    {

        public FrameState State;

        public bool StartCustomRelease;

        public bool EndCustomRelease;

        public byte stagrno;

    public bool RigidElements2; public bool RigidElements3;

        public int FrameFeno;

        public float AxisRotateAngle;

        internal NodeFE node1;

        internal NodeFE node2;

        private FrameSectionFE section;

        private FrameSectionFE section2;

        private FrameEndRelease startRelease;

        private FrameEndRelease endRelease;

        public bool OnlyTension;

        private float? elasticFoundationFactorK;

        public bool IsUsedBuckling;

        internal List<LoadCase> CompressionLimitedCases = new List<LoadCase>();

        /// <summary>
        /// One cached result per load case. CacheResult assigns through the indexer, so a case
        /// never holds more than one entry.
        /// </summary>
        internal Dictionary<LoadCase, FrameResult> sonuctut = new Dictionary<LoadCase, FrameResult>();

        public bool IsShearForceEnable = false;

        private double length;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CacheResult(LoadCase loadcase)
        {
            // The indexer replaces an existing entry instead of throwing as Add would. Caching the
            // same case again therefore refreshes its result.
            sonuctut[loadcase] = new FrameResultStatic(this, loadcase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveResult(LoadCase loadcase)
        {
            // Dictionary.Remove returns false for a case that was never cached, so calling this
            // twice is harmless.
            sonuctut.Remove(loadcase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClearResults()
        {
            sonuctut.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetStateStiffnessFactor(LoadCaseBase loadcase, FrameStateStiffnes statestifnes)
        {
            return (double)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double GetAxialForce(LoadCase loadcase)
        {
            // Tension positive, at the middle of the element (loads at its ends stay out of it).
            return GetInternalForces(loadcase, Length / 2)[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double GetCombinationAxialForce(LoadCombination combination)
        {
            // The combination is passed straight to GetAxialForce, so it is sampled at mid-length
            // and read from component 0 in the same way as a single load case.
            return GetAxialForce(combination);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SymmetricMatrix CreateStiffnessMatrix(double first, double second)
        {
            return (SymmetricMatrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SymmetricMatrix CreateFoundationStiffnessMatrix(double first, double second, float? factor1, float? factor2)
        {
            return (SymmetricMatrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BaseMatrix CreateReleasedStiffnessMatrix(double first, double second, float? factor1, float? factor2, float? factor3, float? factor4)
        {
            return (BaseMatrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetStiffnessTerms(LoadCaseBase loadcase, out double term1, out double term2, out double term3, out double term4, out double term5, out double term6, out double term7, out double term8, out double term9, out double term10, out double term11, out double term12)
        {
            term1 = default;
            term2 = default;
            term3 = default;
            term4 = default;
            term5 = default;
            term6 = default;
            term7 = default;
            term8 = default;
            term9 = default;
            term10 = default;
            term11 = default;
            term12 = default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Matrix GetTransformationMatrix()
        {
            // Global to local for the twelve end values: the local axes (rows) on each block of three.
            var r = LocalAxes();
            // The twelve end values form four consecutive blocks of three, and each block gets the
            // same 3×3 rotation on the diagonal.
            var t = new Matrix(12);
            // b takes the values 0, 3, 6 and 9, one per block. For example, b = 3, i = 1, j = 2
            // writes r[1,2] into t[4,5]. Only entries inside these diagonal blocks are written
            // here.
            for (int b = 0; b < 12; b += 3)
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++) t[b + i, b + j] = r[i, j];
            return t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Matrix GetRotationMatrix()
        {
            // This is the same matrix that GetTransformationMatrix copies into each diagonal
            // block. Use this one when only a single three-component vector needs rotating.
            return LocalAxes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Matrix CreateTransformationMatrix(Vector3d? startPoint, Vector3d? endPoint)
        {
            return (Matrix)default;
        }
    }
}
#pragma warning restore

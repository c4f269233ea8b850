using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.Models;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.DesingCodes
{
    public abstract partial class CodeDesignerBase : CodeDesigner
    {
        private Structure yapı;
        public Structure Yapı
        {
            get => yapı;
            set
            {
                yapı = value;
            }
        }
        internal CodeDesignerBase() { }
        public CodeDesignerBase(Structure yapı, CodeGroup group) : base(group)
        {
            Yapı = yapı;
        }

        /// <summary>
        /// The public entry points forward to protected virtual hooks. By default the hooks return
        /// empty arrays, so a code with no extra loads needs no override.
        /// </summary>
        public LoadCaseBase[] CreateLoadsPreAnalysis(Solver solver)
        {
            STSolver = solver;
            return CreateLoadsPreAnalysisInner(solver);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual LoadCombination[] CreateEarthQuakeCombination(float Dx,float Dy)
        {
           
            return Array.Empty<LoadCombination>();
        }

        public LoadCaseBase[] CreateLoadsAfterAnalysis(Solver solver)
                {
            STSolver = solver;
            // The effective length factors the analysis found (Structure.IsSolveBuckling) become
            // the members' own, which the design reads.
            foreach (var group in solver.Structure.grouplist.OfType<FiniteElements.Groups.FrameGroup>())
                if (group.PhysicalElement is StructureElements.Frames.Frame frame)
                {
                    frame.DesignParemters.BucklingFactor2 = group.BucklingFactor2 ?? frame.DesignParemters.BucklingFactor2;
                    frame.DesignParemters.BucklingFactor3 = group.BucklingFactor3 ?? frame.DesignParemters.BucklingFactor3;
                }
            return CreateLoadsAfterAnalysisInner(solver);
        }

        /// <summary>
        /// The solver of the analysis the code designs from.
        /// </summary>
        public Solver STSolver { get; private set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual LoadCaseBase[] CreateLoadsPreAnalysisInner(Solver solver)
        {
            return new LoadCaseBase[0];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
        {
            return new LoadCaseBase[0];
        }

        /// <summary>
        /// Returns only the structure's combinations that are meant for design (a combination of
        /// type NoDesign is solved but left out of design) and that the code makes on its analysis
        /// (STSolver): those of its names, as its combinations item and its design add them, not
        /// another code's.
        /// </summary>
        public virtual LoadCombination[] GetDesignCombinations()
        {
            var own = CreateLoadsAfterAnalysisInner(STSolver).Select(x => x.Name).ToArray();
            return Yapı.LoadManager.LoadCombinations.Where(x => x.CaseType != LoadCaseType.NoDesign && own.Contains(x.Name)).ToArray();
        }

    }
}

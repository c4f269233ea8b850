/*
 * Response spectrum case that takes its results from a modal case. CalculateLoadVector logs the
 * start and end of the run, and clears the stored results when no modal case is set. Otherwise it
 * computes shell forces, then frame forces, then deflections into a fresh displacement buffer.
 * Results are stored under the "EXmax" symbol, and displacement queries are answered by the modal
 * case.
 */
using System;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.SectionCuts;
using FeMesher;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public class LoadCaseResponseSpectrumBZ : LoadCase
    {
        public LoadCaseResponseSpectrumBZ()
        { }

        /// <summary>
        /// The damping ratio defaults to 5 percent, the same as the property initializer below.
        /// </summary>
        public LoadCaseResponseSpectrumBZ(LoadCaseModal loadcasemodal, CaseDirection direction, double sönümoranı = 0.05)
        {
            ModalCase = loadcasemodal;
            SönümOranı = sönümoranı;
        }

        public LoadCaseModal ModalCase { get; set; }

        public double SönümOranı { get; set; } = 0.05;

        public bool IsExistEksantriste => false;

        /// <summary>
        /// Always 0 here, since EksantiristeUse is get-only and initialized to 0.
        /// </summary>
        public float getusedeksantriste()
        {
            return EksantiristeUse;
        }

        public float EksantiristeUse { get; } = 0;

        public void CalculateResponse(FeStructure yapı, SectionCutGroups[] cutgroups)
        {
        }

        void calculatepierforces(SectionCutGroups[] cutgroups)
        { }

        void CalculateShellForces(FeStructure yapı)
        { }

        void calculateframeforces(FeStructure yapı)
        {
        }

        void calculatedeflection(FeStructure yapı)
        {
        }

        void CalculateModalDeflection2(double scale, NodeFE node, double[][] cqcfctors, double[] dispbufer)
        { }

        public override string LoadTypeSymbol => "EXmax";

        public override void CalculateLoadVector(FeStructure yapı, FiniteElement[] elements, double[] finalresults)
        {
            StLog.WriteLine("Analiz Süreci Başlıyor");
            StLog.WriteLine(DateTime.Now.ToString());
            StLog.WriteLine("");
            // ClearResults works on StructureCore, not on yapı, so StructureCore must be set or
            // this path throws NullReferenceException.
            if (ModalCase == null)
            { ClearResults(); return; }

            CalculateShellForces(yapı);

            calculateframeforces(yapı);

            // Allocated before calculatedeflection, so each run starts from a zero-filled array
            // sized to the structure's degrees of freedom.
            DisplacementResult = new double[yapı.DegreesOfFreedom];
            calculatedeflection(yapı);

            StLog.WriteLine("Analiz Süreci Sona Erdi");
            StLog.WriteLine(DateTime.Now.ToString());
        }

        public AccelerationLoad[] Loads { get; set; }

        /// <summary>
        /// Combined displacement of every degree of freedom, filled by CalculateLoadVector.
        /// </summary>
        public double[] DisplacementResult;

        /// <summary>
        /// The structure whose elements and nodes hold the results of this case.
        /// </summary>
        public FeStructure StructureCore { get; set; }

        public void ClearResults()
        {
            // Each element and node gets a null entry under "EXmax", the symbol this case uses for
            // its results.
            foreach (var item in StructureCore.Elements)
                item.StoreResult(LoadTypeSymbol, null);
            foreach (var item in StructureCore.Nodes)
                item.AddResultMaping(LoadTypeSymbol, null);
        }

        public double[][] GetCqckatsayı()
        {
            return null;
        }

        public ModeCombinationType CombinationType { get; set; } = ModeCombinationType.CQC;

        /// <summary>
        /// Delegates to the modal case, so this throws when ModalCase is null, and it does not read
        /// DisplacementResult.
        /// </summary>
        public override Vector GetDisplacment(int[] displacementindex)
        {
            return ModalCase.GetDisplacment(displacementindex);
        }

        public override double[] GetDisplacment()
        {
            return ModalCase.DisplacementResult;
        }
    }

}

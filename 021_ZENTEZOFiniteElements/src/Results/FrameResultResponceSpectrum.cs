using System;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Results
{
    /// <summary>
    /// Response-spectrum frame result. Each force component is the larger absolute value of two
    /// static results, so the forces it returns are never negative.
    /// </summary>
    public class FrameResultResponceSpectrum : FrameResult
    {
        private FrameResult[] frameresults;
        private FrameResult displacementresult;
        private FrameResult MainSingResult;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FrameResultResponceSpectrum(FrameFE frame, LoadCaseResponseSpectrum loadcase)
        {
            // Slot 0 must hold the control load case and slot 1 the first single mode's control
            // case. Every force method reads them in that order.
            frameresults = new FrameResultStatic[2];
            frameresults[0] = frame.FrameResultStatic(loadcase.SignLoad);
            frameresults[1] = frame.FrameResultStatic(loadcase.CalculateSingleMode(1).SignLoad);
            // Static result of the first single mode itself, kept apart from the two compared
            // results.
            MainSingResult = frame.FrameResultStatic(loadcase.CalculateSingleMode(1));
            // Displacements use this static result and not the absolute-value envelope applied to
            // forces.
            displacementresult = frame.FrameResultStatic(loadcase.eşdeğerdepremload);
            CalculateResult();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateResult()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector CalculateForceAtRelativeDistance(double relativedistance)
        {
            // Fixed at 12 components. Both static vectors must have at least 12 entries or the
            // indexing below fails.
            Vector result = new Vector() { Length = 12 };
            FrameResultStatic ctrlstatic = frameresults[0] as FrameResultStatic;
            FrameResultStatic singstatic = frameresults[1] as FrameResultStatic;
            Vector ctrlv = ctrlstatic.CalculateForceAtRelativeDistance(relativedistance);
            Vector singv = singstatic.CalculateForceAtRelativeDistance(relativedistance);

            // Runs on both vectors before the absolute values are taken.
            Isaretayarla(ctrlv, singv);

            for (int i = 0; i < result.Length; i++)
            {
                // For example, control -3.0 and single mode 2.0 give 3.0. The sign of the larger
                // value is not kept.
                result[i] = Math.Max(Math.Abs(ctrlv[i]), Math.Abs(singv[i]));
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CalculateForceAtRelativeDistance(double relativedistance, Numerics.LinearAlgebra.Vector res)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector CalculateForceAtDistance(double LenghtFromStart)
        {
            return CalculateForceAtRelativeDistance(LenghtFromStart / Frame.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector CalculteDisplacementAtRelativeDistance(double relativedistance, DisplacementType type)
        {
            return displacementresult.CalculteDisplacementAtRelativeDistance(relativedistance, type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector CalculteDisplacementAtDistance(double LenghtFromStart, DisplacementType type)
        {
            return CalculteDisplacementAtRelativeDistance(LenghtFromStart / Frame.Length, type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector[] CalculateDisplacementsAtMultiPoint(int bölümsaysı, out double[] relativedistances, DisplacementType type)
        {
            return displacementresult.CalculateDisplacementsAtMultiPoint(bölümsaysı, out relativedistances, type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector[] CalculateForcesMultiPoint(double relativeadım, out double[] relativedistances)
        {
            double[] ctrlrelativedistances;
            // Both results are sampled with the same step. The loop below expects the single-mode
            // result to have at least as many points as the control result.
            Vector[] ctrlvectors = (frameresults[0] as FrameResultStatic).CalculateForcesMultiPoint(relativeadım, out ctrlrelativedistances);

            double[] singrelativedistances;
            Vector[] singvectors = (frameresults[1] as FrameResultStatic).CalculateForcesMultiPoint(relativeadım, out singrelativedistances);
            Isaretayarla(ctrlvectors, singvectors);

            // The number of points follows the control result.
            Vector[] result = new Vector[ctrlrelativedistances.Length];

            for (int i = 0; i < result.Length; i++)
            {
                int count = 12;
                Vector reslocal = new Vector(count);
                for (int j = 0; j < count; j++)
                {
                    reslocal[j] = Math.Max(Math.Abs(ctrlvectors[i][j]), Math.Abs(singvectors[i][j]));
                }

                result[i] = reslocal;
            }
            // The distances returned are the control result's.
            relativedistances = ctrlrelativedistances;

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector[] CalculateForcesMultiPoint(double[] relativedistances)
        {
            // Both results are sampled at the same given distances, so the points match index by
            // index.
            Vector[] ctrlvectors = (frameresults[0] as FrameResultStatic).CalculateForcesMultiPoint(relativedistances);
            Vector[] singvectors = (frameresults[1] as FrameResultStatic).CalculateForcesMultiPoint(relativedistances);
            Isaretayarla(ctrlvectors, singvectors);

            Vector[] result = new Vector[ctrlvectors.Length];

            for (int i = 0; i < result.Length; i++)
            {
                int count = 12;
                Vector reslocal = new Vector(count);
                for (int j = 0; j < count; j++)
                {
                    var first = ctrlvectors[i][j];
                    var second = singvectors[i][j];
                    reslocal[j] = Math.Max(Math.Abs(first), Math.Abs(second));
                }

                result[i] = reslocal;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Isaretayarla(Vector controldata, Vector singdata)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Isaretayarla(Vector[] controldata, Vector[] singdata)
        {
        }
    }
}

/*
 * Frame result for a LoadCombinationTesir combination. Displacement queries, at a single point or
 * at many points, are passed to the stored displacementresult. Queries by distance are turned into
 * relative distances by dividing by Frame.Length, then handed to the relative overloads. The
 * GetMaxForces helper reduces an array of vectors to a single vector holding the maximum of each
 * one.
 */
using System.Collections.Generic;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Results
{
    public class FrameResultTesir : FrameResult
    {
        private FrameResult[] frameresults;
        /// <summary>
        /// This receives every displacement query, because the class does not compute displacements
        /// itself.
        /// </summary>
        private FrameResult displacementresult;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FrameResultTesir(FrameFE frame, LoadCombinationTesir loadcase)
        {
            CalculateResult();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateResult()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector CalculateForceAtRelativeDistance(double relativedistance)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CalculateForceAtRelativeDistance(double relativedistance, Numerics.LinearAlgebra.Vector res)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector CalculateForceAtDistance(double LenghtFromStart)
        {
            // Converts an absolute distance to a relative one using Frame.Length, then calls the
            // relative overload.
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
            // The relativedistances returned are the ones the delegate produced.
            return displacementresult.CalculateDisplacementsAtMultiPoint(bölümsaysı, out relativedistances, type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector[] CalculateForcesMultiPoint(double relativeadım, out double[] relativedistances)
        {
            relativedistances = null;

            Vector[] result = CalculateForcesMultiPoint(relativedistances);

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector[] CalculateForcesMultiPoint(double[] relativedistances)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector[] GetMaxForces(List<Vector[]> all)
        {
            Vector[] result = new Vector[all.Count];
            return result;
        }

        /// <summary>
        /// Reduces each input vector to the single value all[i].MaxValue(), so three input vectors
        /// give a result with three entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector GetMaxForces(Vector[] all)
        {
            Vector result;
            result = new Vector(all.Length);
            for (int i = 0; i < result.Count; i++)
            {
                result[i] = all[i].MaxValue();
            }
            return result;
        }

    }
}

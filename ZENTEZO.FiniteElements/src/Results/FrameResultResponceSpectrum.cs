/*
 * Builds a frame's response-spectrum results from static results computed for each mode. The
 * constructor asks the frame for one static result per modal response, and for one more when the
 * load case has a sign load, then combines the four end vectors at once. Every later query at a
 * point asks each modal result for its value there and passes the whole set through Combine, so
 * values between the ends are worked out on every call and not stored. The sign-load result is the
 * sign control for both forces and displacements.
 */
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
    /// Response-spectrum frame result: each force and displacement component is the combination
    /// (CQC, SRSS...) of the frame's results under the spectrum's modal responses; a peak, never
    /// negative, unless the sign of the dominant mode's result is given to it
    /// (BirinciModİşaretiniUygula).
    /// </summary>
    public class FrameResultResponceSpectrum : FrameResult
    {
        private FrameResult[] frameresults;
        private FrameResult displacementresult;
        private FrameResult MainSingResult;
        private readonly LoadCaseResponseSpectrum spectrum;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FrameResultResponceSpectrum(FrameFE frame, LoadCaseResponseSpectrum loadcase)
            : base(null, frame)
        {
            spectrum = loadcase;
            // One static result per modal response; the dominant mode's gives the signs.
            frameresults = loadcase.ModeResponses.Select(m => (FrameResult)frame.FrameResultStatic(m)).ToArray();
            // This is null when the load case has no SignLoad, and Combine then skips the sign
            // step.
            MainSingResult = loadcase.SignLoad == null ? null : frame.FrameResultStatic(loadcase.SignLoad);
            // Displacements use the same sign control as forces, through this second reference.
            displacementresult = MainSingResult;
            // This must run after frameresults and MainSingResult are set, because it reads both.
            CalculateResult();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateResult()
        {
            // The end forces and displacements, combined.
            StartEndForce = Combine(frameresults.Select(r => r.StartEndForce).ToArray(), MainSingResult?.StartEndForce);
            EndEndForce = Combine(frameresults.Select(r => r.EndEndForce).ToArray(), MainSingResult?.EndEndForce);
            StartEndDisp = Combine(frameresults.Select(r => r.StartEndDisp).ToArray(), MainSingResult?.StartEndDisp);
            EndEndDisp = Combine(frameresults.Select(r => r.EndEndDisp).ToArray(), MainSingResult?.EndEndDisp);
        }

        /// <summary>
        /// The modes' values combined component by component, with the control's signs when asked.
        /// </summary>
        private Vector Combine(Vector[] values, Vector control)
        {
            // The size comes from the first mode's vector, so at least one mode is needed; an
            // empty array throws IndexOutOfRangeException here.
            var result = new double[values[0].Count];
            // The CQC coefficients are fetched again on every call, and the output is written into
            // result starting at index 0.
            spectrum.Combine(values.Select(v => v.Data).ToArray(), spectrum.GetCqckatsayı(), null, result, 0);
            var vector = new Vector(result);
            // The sign step runs only when there is a control vector and BirinciModİşaretiniUygula
            // is set; otherwise the values stay as spectrum.Combine returns them.
            if (control != null && spectrum.BirinciModİşaretiniUygula)
                Isaretayarla(control, vector);
            return vector;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector CalculateForceAtRelativeDistance(double relativedistance)
        {
            return Combine(frameresults.Select(r => r.CalculateForceAtRelativeDistance(relativedistance)).ToArray(), MainSingResult?.CalculateForceAtRelativeDistance(relativedistance));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CalculateForceAtRelativeDistance(double relativedistance, Numerics.LinearAlgebra.Vector res)
        {
            // res is filled from index 0, so it must hold at least as many entries as the combined
            // vector.
            CalculateForceAtRelativeDistance(relativedistance).CopyTo(res, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector CalculateForceAtDistance(double LenghtFromStart)
        {
            // For a 4 m frame, a point 1 m from the start is read at relative 0.25.
            return CalculateForceAtRelativeDistance(LenghtFromStart / Frame.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector CalculteDisplacementAtRelativeDistance(double relativedistance, DisplacementType type)
        {
            // The type is passed to each modal result, so end-relative displacements are formed
            // per mode before they are combined.
            return Combine(frameresults.Select(r => r.CalculteDisplacementAtRelativeDistance(relativedistance, type)).ToArray(), displacementresult?.CalculteDisplacementAtRelativeDistance(relativedistance, type));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector CalculteDisplacementAtDistance(double LenghtFromStart, DisplacementType type)
        {
            return CalculteDisplacementAtRelativeDistance(LenghtFromStart / Frame.Length, type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector[] CalculateDisplacementsAtMultiPoint(int bölümsaysı, out double[] relativedistances, DisplacementType type)
        {
            // The points include both ends: 3 gives 0, 0.5 and 1; 1 gives only 0; 0 gives none;
            // and a negative count throws ArgumentOutOfRangeException.
            relativedistances = Enumerable.Range(0, bölümsaysı).Select(i => bölümsaysı == 1 ? 0 : (double)i / (bölümsaysı - 1)).ToArray();
            return relativedistances.Select(d => CalculteDisplacementAtRelativeDistance(d, type)).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector[] CalculateForcesMultiPoint(double relativeadım, out double[] relativedistances)
        {
            // A step of 0.25 gives 5 points: 0, 0.25, 0.5, 0.75 and 1.
            int count = relativeadım <= 0 ? 1 : (int)Math.Floor(1 / relativeadım) + 1;
            // The points are spread evenly, so a step of 0.3 gives floor(3.33) + 1 = 4 points, at
            // 0, 1/3, 2/3 and 1, rather than at multiples of 0.3.
            relativedistances = Enumerable.Range(0, count).Select(i => count == 1 ? 0 : (double)i / (count - 1)).ToArray();
            return CalculateForcesMultiPoint(relativedistances);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector[] CalculateForcesMultiPoint(double[] relativedistances)
        {
            return relativedistances.Select(CalculateForceAtRelativeDistance).ToArray();
        }

        /// <summary>
        /// Each value keeps its size and takes the sign of its control value (zero counts as
        /// positive).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Isaretayarla(Vector controldata, Vector singdata)
        {
            singdata.SignAdjust(controldata, singdata.Count, 0, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Isaretayarla(Vector[] controldata, Vector[] singdata)
        {
            // Entries are paired by index, so controldata needs at least as many entries as
            // singdata.
            for (int i = 0; i < singdata.Length; i++) Isaretayarla(controldata[i], singdata[i]);
        }
    }
}

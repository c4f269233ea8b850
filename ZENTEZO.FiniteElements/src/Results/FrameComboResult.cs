/*
 * Builds a frame's force result for a load combination from its per-case results. The constructor
 * gathers one FrameResult per load case; createresult samples each at stations along the frame,
 * combines them by the combination's code and keeps six curves, which the force queries then
 * interpolate. Absolute-length queries divide by the length kept in Owner, and the multi-point
 * methods repeat a single-point query over a set of relative distances. combination and results
 * must both be set before createresult runs, since it reads both.
 */
using System.Linq;
using ZENTEZO.FiniteElements;
using System;
using System.Runtime.CompilerServices;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.FiniteElements.Results
{
    public partial class FrameComboResult : FrameResult
    {
        /// <summary>
        /// Holds one result per load case, at the same index as combination.LoadCases and
        /// LoadCasesScales.
        /// </summary>
        FrameResult[] results;
        readonly LoadCombination combination;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FrameComboResult(FrameFE frame, LoadCombination combination)
                        : base(null, frame)
        {
            this.combination = combination;
            // Sized from LoadCases; a combination with no cases leaves every curve at zero over
            // the stations.
            results = new FrameResult[combination.LoadCases.Length];
            for (int i = 0; i < combination.LoadCases.Length; i++)
            {
                // The frame's own result for that load case (made and kept when it has none).
                results[i] = frame.GetResult(combination.LoadCases[i]);
            }
            createresult();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createresult()
        {
            // The forces of the cases at the frame's stations combined by the combination's rule (scaled
            // and added, added as sizes, or the root of the sum of squares), kept as curves along the frame.
            var distances = CreateRelativeDistancesForForces(0.1);
            // scales[i] weights results[i], so LoadCasesScales needs at least as many entries as
            // LoadCases.
            var scales = combination.LoadCasesScales;
            // Rows 0 to 5 hold Fx, Fy, Fz, Mx, My and Mz, in the same order as the force vector
            // and the curves set below.
            var values = new double[6][];
            for (int c = 0; c < 6; c++) values[c] = new double[distances.Length];
            for (int i = 0; i < results.Length; i++)
                for (int d = 0; d < distances.Length; d++)
                {
                    var force = results[i].CalculateForceAtRelativeDistance(distances[d]);
                    for (int c = 0; c < 6; c++)
                    {
                        var v = scales[i] * force[c];
                        // Example at one station with scales 1.4 and 1.6 and Fz values of -10 and
                        // 5: LinearAdd gives -14 + 8 = -6, AbsoluteValueAdd gives 14 + 8 = 22, and
                        // any other code sums the squares, 196 + 64 = 260.
                        values[c][d] += combination.Code == CombinationCodes.LinearAdd ? v : combination.Code == CombinationCodes.AbsoluteValueAdd ? Math.Abs(v) : v * v;
                    }
                }
            // Only SquareRootOfSumOfSquares takes the root, turning 260 into about 16.12; any
            // other code besides the first two keeps the plain sum of squares.
            if (combination.Code == CombinationCodes.SquareRootOfSumOfSquares)
                foreach (var row in values)
                    for (int d = 0; d < row.Length; d++) row[d] = Math.Sqrt(row[d]);
            WorkingResultFx = new ResultCurve(distances, values[0]);
            WorkingResultFY = new ResultCurve(distances, values[1]);
            WorkingResultFz = new ResultCurve(distances, values[2]);
            WorkingResultMx = new ResultCurve(distances, values[3]);
            WorkingResultMy = new ResultCurve(distances, values[4]);
            WorkingResultMz = new ResultCurve(distances, values[5]);
            // Owner carries only the frame length here; it is the divisor the absolute-distance
            // queries use to turn a length into a relative distance.
            Owner = new FrameDeflection { Lenght = Frame.Length };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculateForceAtRelativeDistance(double relativedistance)
        {
            var res = new Vector(6);
            CalculateForceAtRelativeDistance(relativedistance, res);
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CalculateForceAtRelativeDistance(double relativedistance, Vector res)
        {
            // Each component is interpolated on its own curve at the given relative distance, over
            // the stations built in createresult, which run from 0 to 1.
            res[0] = WorkingResultFx.GetInterpValue(relativedistance);
            res[1] = WorkingResultFY.GetInterpValue(relativedistance);
            res[2] = WorkingResultFz.GetInterpValue(relativedistance);
            res[3] = WorkingResultMx.GetInterpValue(relativedistance);
            res[4] = WorkingResultMy.GetInterpValue(relativedistance);
            res[5] = WorkingResultMz.GetInterpValue(relativedistance);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector CalculateForceAtRelativeDistance(double relativedistance, float[] scalefactors)
        {
            var results = new FrameResult[scalefactors.Length + 1];
            results[0] = this;
            for (int i = 1; i < results.Length; i++)
            {
                results[i] = this.results[i - 1];
            }

            var res = new Vector(6);
            for (int i = 0; i < scalefactors.Length + 1; i++)
            {
                var val = results[i].CalculateForceAtRelativeDistance(relativedistance);
                for (int j = 0; j < 6; j++)
                {
                    res[j] = res[j] + scalefactors[i] * val[j];
                }
            }
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculateForceAtDistance(double LenghtFromStart)
        {
            // Turns a length measured from the start into a relative distance: 2.5 on a frame
            // whose Lenght is 5 gives 0.5.
            var rel = LenghtFromStart / Owner.Lenght;
            return CalculateForceAtRelativeDistance(rel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector CalculateForceAtDistance(double LenghtFromStart, float[] scalefactors)
        {
            var rel = LenghtFromStart / Owner.Lenght;
            return CalculateForceAtRelativeDistance(rel, scalefactors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector[] CalculateForcesMultiPoint(double relativeadım, out double[] relativedistances)
        {
            double miktar;
            // A step of 0 leaves miktar at 0, so a single point is taken instead of dividing by
            // zero.
            if (relativeadım == 0)
                miktar = 0;
            else
                miktar = 1 / relativeadım;

            // bolgesayi is floor(1 / step) + 1, so a step of 0.25 gives 5 points and a step of 0.3
            // gives 4.
            var bolgesayi = (int)Math.Floor(miktar) + 1;
            double adim = (bolgesayi - 1) / (bolgesayi);

            var results = new Vector[bolgesayi];
            relativedistances = new double[bolgesayi];
            for (int i = 0; i < bolgesayi; i++)
            {
                // Each distance is written to relativedistances as it is passed, so the out array
                // lines up with results index by index.
                results[i] = CalculateForceAtRelativeDistance(relativedistances[i] = i * adim);
            }
            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector[] CalculateForcesMultiPoint(double relativeadım, out double[] relativedistances, float[] scalefactors)
        {
            double miktar;
            if (relativeadım == 0)
                miktar = 0;
            else
                miktar = 1 / relativeadım;

            var bolgesayi = (int)Math.Floor(miktar) + 1;
            double adim = (bolgesayi - 1) / (bolgesayi);

            var results = new Vector[bolgesayi];
            relativedistances = new double[bolgesayi];
            for (int i = 0; i < bolgesayi; i++)
            {
                results[i] = CalculateForceAtRelativeDistance(relativedistances[i] = i * adim, scalefactors);
            }
            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector[] CalculateForcesMultiPoint(double[] relativedistances)
        {
            var results = new Vector[relativedistances.Length];
            for (int i = 0; i < results.Length; i++)
            {
                // Evaluates at exactly the caller's distances, in the caller's order, with no
                // sorting or clamping here.
                results[i] = this.CalculateForceAtRelativeDistance(relativedistances[i]);
            }
            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double[] CreateRelativeDistancesForForces(double yayılıloadmeshadım)
        {
            // Stations a step apart along the frame, with the ends and the starts and ends of its loads.
            int count = (int)Math.Round(1 / yayılıloadmeshadım);
            var stations = Enumerable.Range(0, count + 1).Select(i => (double)i / count);
            // Takes the Start and End of every load piece of every case in the combination and
            // divides them by Frame.Length to make them relative.
            var loads = combination.LoadCases.SelectMany(c => Frame.GetLoadPieces(c)).SelectMany(p => new[] { p.Start, p.End }).Select(x => x / Frame.Length);
            // Drops values outside 0 to 1, removes exact repeats and sorts the rest. For example,
            // a single load piece from 2.5 to 5 on a frame of length 10 adds 0.25 and 0.5; 0.5
            // equals the station 5 / 10 and is kept once, giving 12 distances.
            return stations.Concat(loads).Where(x => x >= 0 && x <= 1).Distinct().OrderBy(x => x).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculteDisplacementAtRelativeDistance(double relativedistance, DisplacementType type)
        {
            var res = new Vector(6);
            CalculateForceAtRelativeDistance(relativedistance, res);
            return res;
        }

        /// <summary>
        /// Returns three components, ordered Y, Z and axial, read from the owner's displacement
        /// curves chosen by type: Absolute uses the plain curves, RelativeToFrameEnds the Blue ones and anything else
        /// the Red ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector CalculteDeflectionAtRelativeDistance(double relativedistance, DisplacementType type, float[] scalefactors)
        {
            var results = new FrameResult[scalefactors.Length + 1];
            results[0] = this;
            for (int i = 1; i < results.Length; i++)
            {
                results[i] = this.results[i - 1];
            }

            var res = new Vector(3);
            for (int i = 0; i < scalefactors.Length + 1; i++)
            {
                double val = 0;
                if (type == DisplacementType.Absolute)
                    val = results[0].Owner.DisplacementY.GetInterpValue(relativedistance);
                else if (type == DisplacementType.RelativeToFrameEnds)
                    val = results[0].Owner.DisplacementYBlue.GetInterpValue(relativedistance);
                else
                    val = results[0].Owner.DisplacementYRed.GetInterpValue(relativedistance);

                res[0] = res[0] + val;

                if (type == DisplacementType.Absolute)
                    val = results[0].Owner.DisplacementZ.GetInterpValue(relativedistance);
                else if (type == DisplacementType.RelativeToFrameEnds)
                    val = results[0].Owner.DisplacementZBlue.GetInterpValue(relativedistance);
                else
                    val = results[0].Owner.DisplacementZRed.GetInterpValue(relativedistance);
                res[1] = res[1] + val;

                if (type == DisplacementType.Absolute)
                    val = results[0].Owner.DisplacementAxial.GetInterpValue(relativedistance);
                else if (type == DisplacementType.RelativeToFrameEnds)
                    val = results[0].Owner.DisplacementAxialBlue.GetInterpValue(relativedistance);
                else
                    val = results[0].Owner.DisplacementAxialRed.GetInterpValue(relativedistance);
                res[2] = res[2] + val;
            }
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculteDisplacementAtDistance(double LenghtFromStart, DisplacementType type)
        {
            var rel = LenghtFromStart / Owner.Lenght;
            return CalculteDisplacementAtRelativeDistance(rel, type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector CalculteDeflectionAtDistance(double LenghtFromStart, DisplacementType type, float[] scalefactors)
        {
            var rel = LenghtFromStart / Owner.Lenght;
            return this.CalculteDeflectionAtRelativeDistance(rel, type, scalefactors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector[] CalculateDisplacementsAtMultiPoint(int bölümsaysı, out double[] relativedistances, DisplacementType type)
        {
            var results = new Vector[bölümsaysı];
            relativedistances = new double[bölümsaysı];
            // Spreads the points evenly from 0 to 1 with both ends included: 5 divisions give a
            // step of 0.25 and distances 0, 0.25, 0.5, 0.75 and 1. A count of 1 makes the step
            // infinite.
            double adim = 1.0 / (bölümsaysı - 1);
            for (int i = 0; i < bölümsaysı; i++)
            {
                results[i] = CalculteDisplacementAtRelativeDistance(relativedistances[i] = i * adim, type);
            }
            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector[] CalculateDispMultiPoint(int bölümsaysı, out double[] relativedistances, DisplacementType type, float[] scalefactor)
        {
            var results = new Vector[bölümsaysı];
            relativedistances = new double[bölümsaysı];
            // Uses the same spacing as CalculateDisplacementsAtMultiPoint.
            double adim = 1.0 / (bölümsaysı - 1);
            for (int i = 0; i < bölümsaysı; i++)
            {
                results[i] = CalculteDeflectionAtRelativeDistance(relativedistances[i] = i * adim, type, scalefactor);
            }
            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector[] topla(Vector[] geneltoplam, Vector[] eklenecek, float scale)
        {
            // With no running total yet, the scaled eklenecek itself becomes the total, so later
            // calls add into the caller's eklenecek array.
            if (geneltoplam == null)
            {
                return çarp(eklenecek, scale);
            }
            else
            {
                for (int i = 0; i < geneltoplam.Length; i++)
                {
                    for (int j = 0; j < geneltoplam[i].Length; j++)
                    {
                        // Adds in place; eklenecek must have at least as many vectors as
                        // geneltoplam, each at least as long as its counterpart.
                        geneltoplam[i][j] += eklenecek[i][j] * scale;
                    }
                }
                return geneltoplam;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector[] çarp(Vector[] geneltoplam, float scale)
        {
            // A scale of 1 returns the array as it is and skips the pass.
            if (scale == 1)
                return geneltoplam;

            for (int i = 0; i < geneltoplam.Length; i++)
            {
                // Each entry of the passed array is replaced by its scaled vector, so the caller's
                // array itself changes.
                geneltoplam[i] = geneltoplam[i] * scale;
            }
            return geneltoplam;
        }
    }
}

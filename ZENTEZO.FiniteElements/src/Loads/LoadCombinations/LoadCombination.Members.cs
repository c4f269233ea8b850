using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Loads.LoadCombinations
{
    public partial class LoadCombination
    {
        /// <summary>
        /// How the combination is used: added as it is, or moved over the structure (one member
        /// case at a time).
        /// </summary>
        public LoadCombinationType Type { get; set; }

        /// <summary>
        /// Adds the case with the factor a code works out for it, over the relative range start to
        /// end of the member it acts on.
        /// </summary>
        public void CreateAutomatedFactor(LoadCase loadcase, float start, float end, double factor)
        {
            AddLoadCases(loadcase, (float)factor);
        }

        /// <summary>
        /// Combinations solved by the running solver (cleared by StaticSolver.Destroy).
        /// </summary>
        public static List<LoadCombination> CombinationsList = new List<LoadCombination>();

        /// <summary>
        /// The member case (looked for in member combinations too) that has the number (caseno) of
        /// the given case; null when there is none.
        /// </summary>
        public LoadCase ContainsSubLoadCaseFromId(LoadCaseBase oldcase)
        {
            foreach (var item in caselist)
            {
                if (item.caseno == oldcase.caseno)
                    return item;
                if (item is LoadCombination)
                {
                    var t = (item as LoadCombination).ContainsSubLoadCaseFromId(oldcase);
                    if (t != null)
                        return t;
                }
            }
            return null;
        }
    }
}

namespace ZENTEZO.FiniteElements.Loads.LoadCombinations
{
    using System.Linq;

    public partial class LoadCombination
    {
        /// <summary>
        /// The combination read as the names of its member cases with their scales.
        /// </summary>
        public CombinationCases Parse()
        {
            return new CombinationCases { Cases__ = caselist.Select(x => x.Name).ToArray(), Scales = Scales.ToArray() };
        }
    }

    /// <summary>
    /// Member case names of a combination and their scales, in the same order.
    /// </summary>
    public class CombinationCases
    {
        public string[] Cases__;
        public float[] Scales;
    }
}

namespace ZENTEZO.FiniteElements.Loads.LoadCombinations
{
    public enum LoadCombinationType
    {
        Addative,
        Moveable,
    }

    public partial class LoadCombination
    {
        /// <summary>
        /// The combination's cases by their place in it.
        /// </summary>
        public Dictionary<int, LoadCase> UsedLoadCasesToDic => LoadCases.Select((c, i) => new { c, i }).ToDictionary(x => x.i, x => x.c);

        /// <summary>
        /// The combination's forces at each place CalculateResult was given.
        /// </summary>
        public CombinationResult[] Results { get; private set; }

        /// <summary>
        /// The forces (Fx .. Mz) of the cases' results at the relative distances, combined by the
        /// combination's rule: scaled and added, added as sizes, or the root of the sum of squares.
        /// </summary>
        public void CalculateResult(float[] relativedistances, Dictionary<LoadCase, Results.FrameResult> results)
        {
            var cases = LoadCases;
            var scales = LoadCasesScales;
            Results = relativedistances.Select(d =>
            {
                var sum = new Vector(6);
                for (int i = 0; i < cases.Length; i++)
                {
                    var force = results[cases[i]].CalculateForceAtRelativeDistance(d);
                    for (int c = 0; c < 6; c++)
                    {
                        var v = scales[i] * force[c];
                        sum[c] += Code == CombinationCodes.LinearAdd ? v : Code == CombinationCodes.AbsoluteValueAdd ? Math.Abs(v) : v * v;
                    }
                }
                if (Code == CombinationCodes.SquareRootOfSumOfSquares)
                    for (int c = 0; c < 6; c++) sum[c] = Math.Sqrt(sum[c]);
                return new CombinationResult { results = sum };
            }).ToArray();
        }
    }

    public class CombinationResult
    {
        public Vector results;
    }

    /// <summary>
    /// A case as the combinations take it.
    /// </summary>
    public class LoadCombo
    {
        public LoadCombo(LoadCase loadcase)
        {
            LoadCase = loadcase;
        }

        public LoadCase LoadCase { get; }

        public static implicit operator LoadCase(LoadCombo combo) => combo.LoadCase;
    }
}

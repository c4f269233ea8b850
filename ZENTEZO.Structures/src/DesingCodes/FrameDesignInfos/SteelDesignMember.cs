using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    /// <summary>
    /// A steel frame under design in a result container: the locations it is checked at, the
    /// stresses of its section and its design parts.
    /// </summary>
    public class SteelDesignMember
    {
        public SteelDesignMember(Frame frame)
        {
            Frame = frame;
            foreach (DesignCodePartType type in Enum.GetValues(typeof(DesignCodePartType)))
                Parts[type] = new DesignPart();
        }

        public Frame Frame { get; }

        /// <summary>
        /// The analysis the member's forces come from.
        /// </summary>
        public string AnalysisType { get; set; } = "Linear";

        /// <summary>
        /// The relative locations the member is checked at: its ends and middle.
        /// </summary>
        public float[] LocationDescretized { get; } = { 0, 0.5f, 1 };

        /// <summary>
        /// The yield stress of the member's material; null until worked out.
        /// </summary>
        public double[] BendingStress { get; private set; }

        public void CalculateStress()
        {
            BendingStress = LocationDescretized.Select(l => (double)(Frame.FrameMaterial?.Fy ?? 0)).ToArray();
        }

        public Dictionary<DesignCodePartType, DesignPart> Parts { get; } = new Dictionary<DesignCodePartType, DesignPart>();

        public DesignResultList Results { get; } = new DesignResultList();
    }

    /// <summary>
    /// The design results of a member.
    /// </summary>
    public class DesignResultList : List<DesignResult>
    {
        /// <summary>
        /// Rounds the safety factors to four decimals.
        /// </summary>
        public void MinimumPrecision()
        {
            foreach (var result in this)
                result.SafeFactor = (float)Math.Round(result.SafeFactor, 4);
        }

        /// <summary>
        /// Keeps the governing result first (the largest safety factor).
        /// </summary>
        public void NormalizeWith()
        {
            Sort((a, b) => b.SafeFactor.CompareTo(a.SafeFactor));
        }
    }

    /// <summary>
    /// The design values of a member under its combinations: the yield stress its checks use.
    /// </summary>
    public class SteelFrameDesignInfos
    {
        public SteelFrameDesignInfos(SteelDesignMember member, double[] bendingstress, List<LoadCombination> combinations, SteelCodeBase code)
        {
            YieldStress = bendingstress.DefaultIfEmpty(0).Max();
            Combinations = combinations;
            Code = code;
        }

        public double YieldStress { get; }
        public List<LoadCombination> Combinations { get; }
        public SteelCodeBase Code { get; }
    }

    /// <summary>
    /// The general results of a member: one per combination and location, ready for the design.
    /// </summary>
    public static class ResultCalculaterGeneral
    {
        /// <summary>
        /// A member's location a combination acts at.
        /// </summary>
        public class ResultCalcGenItem
        {
            public SteelDesignMember Member;
            public float Location;
        }

        public static IEnumerable<DesignResult> GetGeneralResult(SteelDesignMember member, LoadCombination[] combinations, string analysistype, EartQuakeCodeBase ea, bool isearthquake, bool isvirtual)
        {
            foreach (var combination in combinations)
                foreach (var location in member.LocationDescretized)
                {
                    // The members are gathered in parallel (AiscLrdfDesigner.Calculatesteel) into
                    // the combination's one dictionary.
                    var factors = combination.FactorDict;
                    lock (factors)
                        factors[new ResultCalcGenItem { Member = member, Location = location }] = 1;
                    yield return new SteelCombineForces();
                }
        }
    }

    /// <summary>
    /// The factors a combination applies at the members' locations.
    /// </summary>
    public static class CombinationFactors
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<LoadCombination, Dictionary<ResultCalculaterGeneral.ResultCalcGenItem, double>> factors =
            new System.Runtime.CompilerServices.ConditionalWeakTable<LoadCombination, Dictionary<ResultCalculaterGeneral.ResultCalcGenItem, double>>();

        extension(LoadCombination combination)
        {
            public Dictionary<ResultCalculaterGeneral.ResultCalcGenItem, double> FactorDict
            {
                get => factors.GetValue(combination, c => new Dictionary<ResultCalculaterGeneral.ResultCalcGenItem, double>());
                set
                {
                    factors.Remove(combination);
                    factors.Add(combination, value);
                }
            }
        }
    }
}

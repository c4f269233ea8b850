using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    // What the LRFD designer builds its combinations and result containers with.
    public partial class AiscLrdfDesigner
    {
        /// <summary>
        /// The seismic load types the code combines (a new list each time: the combinations take
        /// the vertical one out of it).
        /// </summary>
        private List<EarthQuakeLoadType> types => new List<EarthQuakeLoadType>
        {
            new EarthQuakeLoadType(EarthQuakeType.Horizontal),
            new EarthQuakeLoadType(EarthQuakeType.Vertical),
        };

        /// <summary>
        /// The LRFD load combinations with earthquake (ASCE 7-16, 2.3.6: 1.2D + E + L, 0.9D + E).
        /// </summary>
        private List<LoadCaseCombinationFactor> LoadCombinationFactors => new List<LoadCaseCombinationFactor>
        {
            new LoadCaseCombinationFactor("1.2D+E+L", 1.2f, 1.0f),
            new LoadCaseCombinationFactor("0.9D+E", 0.9f, 0f),
        };

        /// <summary>
        /// The earthquake code of the designer's group.
        /// </summary>
        private EartQuakeCodeBase earthquake => Group.EartQuakeCode;

        /// <summary>
        /// When the design last ran.
        /// </summary>
        public DateTime Updated { get; private set; }

        private readonly WeakAxisLength twg = new WeakAxisLength();

        private readonly AiscMemberCalculator _calculater = new AiscMemberCalculator();
    }

    [Flags]
    public enum EarthQuakeType
    {
        Horizontal = 1,
        Vertical = 2,
    }

    /// <summary>
    /// A seismic load type of a code.
    /// </summary>
    public class EarthQuakeLoadType
    {
        public EarthQuakeLoadType(EarthQuakeType type)
        {
            EarthQuakeType = type;
        }

        public EarthQuakeType EarthQuakeType { get; }
    }

    /// <summary>
    /// The factors of one load combination: of the dead and live cases and of each seismic load
    /// type.
    /// </summary>
    public class LoadCaseCombinationFactor
    {
        public LoadCaseCombinationFactor(string name, float dead, float live)
        {
            Name = name;
            Dead = dead;
            Live = live;
        }

        public string Name { get; }
        public float Dead { get; }
        public float Live { get; }
        public Dictionary<EarthQuakeLoadType, float> FactorDic { get; } = new Dictionary<EarthQuakeLoadType, float>();
    }

    /// <summary>
    /// Builds the code's combinations from the analysed cases.
    /// </summary>
    public static class LoadHelper
    {
        /// <summary>
        /// The LRFD gravity combinations 1.4D and 1.2D + 1.6L (ASCE 7-16, 2.3.1), the wind and snow
        /// ones, then one
        /// combination per factor set given, with the seismic cases where a seismic type has a
        /// factor.
        /// </summary>
        public static LoadCaseBase[] CreateLoadcases_gravity(LoadCaseBase[] loadcases, LoadCaseCombinationFactor[] combs)
        {
            var result = new List<LoadCaseBase> { Combine(loadcases, "1.4D", 1.4f, 0, 0), Combine(loadcases, "1.2D+1.6L", 1.2f, 1.6f, 0) };
            // The wind (2.3.1, 4 and 5): 1.2D + 1.0W + L and 0.9D + 1.0W.
            result.AddRange(Wind(loadcases, "1.2D+{0}+L", 1.2f, 1, 1).Concat(Wind(loadcases, "0.9D+{0}", 0.9f, 0, 1)));
            // The snow (2.3.1, 2 to 4): 1.2D + 1.6L + 0.5S, 1.2D + 1.6S + (L or 0.5W), 1.2D + 1.0W + L + 0.5S.
            result.AddRange(Snow(loadcases, "1.2D+1.6L+0.5S", 1.2f, 1.6f, 0.5f).Concat(Snow(loadcases, "1.2D+1.6S+L", 1.2f, 1, 1.6f))
                .Concat(Snow(loadcases, "1.2D+1.6S+0.5{0}", 1.2f, 0, 1.6f, 0.5f)).Concat(Snow(loadcases, "1.2D+{0}+L+0.5S", 1.2f, 1, 0.5f, 1)));
            // The earthquake acts either way: each combination with +E and with -E.
            foreach (var comb in combs ?? new LoadCaseCombinationFactor[0])
                foreach (var sign in new[] { 1, -1 })
                    result.Add(Combine(loadcases, sign > 0 ? comb.Name : comb.Name.Replace("+E", "-E"), comb.Dead, comb.Live, sign * comb.FactorDic.Values.DefaultIfEmpty(0).Max()));
            return result.ToArray();
        }

        /// <summary>
        /// The combination of the dead and live cases with each wind case in turn (a wind case
        /// blows from one direction), named by the format with the wind case's name.
        /// </summary>
        public static IEnumerable<LoadCombination> Wind(IEnumerable<LoadCaseBase> loadcases, string name, float dead, float live, float wind)
        {
            foreach (var w in loadcases.OfType<LoadCase>().Where(c => c.CaseType == LoadCaseType.Wind && !(c is LoadCombination)))
            {
                var combination = Combine(loadcases, string.Format(name, w.Name), dead, live, 0);
                combination.AddLoadCases(w, wind);
                yield return combination;
            }
        }

        /// <summary>
        /// The combination of the dead and live cases with all the snow cases added together (with
        /// each wind case in turn when a wind factor is given, named as by Wind); none when the
        /// structure has no snow case.
        /// </summary>
        public static IEnumerable<LoadCombination> Snow(IEnumerable<LoadCaseBase> loadcases, string name, float dead, float live, float snow, float wind = 0)
        {
            var snows = loadcases.OfType<LoadCase>().Where(c => c.CaseType == LoadCaseType.Snow && !(c is LoadCombination)).ToArray();
            if (snows.Length == 0) yield break;
            foreach (var combination in wind == 0 ? new[] { Combine(loadcases, name, dead, live, 0) } : Wind(loadcases, name, dead, live, wind))
            {
                foreach (var s in snows)
                    combination.AddLoadCases(s, snow);
                yield return combination;
            }
        }

        /// <summary>
        /// A combination of the dead, live and seismic cases among the given ones (combinations
        /// left out), each with the factor of its type.
        /// </summary>
        public static LoadCombination Combine(IEnumerable<LoadCaseBase> loadcases, string name, float dead, float live, float quake)
        {
            var combination = new LoadCombination(name);
            foreach (var c in loadcases.OfType<LoadCase>().Where(c => !(c is LoadCombination)))
            {
                var factor = c.CaseType == LoadCaseType.Dead ? dead : c.CaseType == LoadCaseType.Live ? live : c.CaseType == LoadCaseType.Quake ? quake : 0;
                if (factor != 0)
                    combination.AddLoadCases(c, factor);
            }
            return combination;
        }
    }

    /// <summary>
    /// A design combination named by the code, of the structure's cases with the given factors.
    /// </summary>
    public class DesignAnalysisInformation
    {
        public DesignAnalysisInformation(string name, Dictionary<string, float> factors, Solver solver, Structure yapı, object extra1, object extra2)
        {
            Combination = new LoadCombination(name);
            foreach (var c in yapı.LoadManager.LoadCases.OfType<LoadCase>())
                if (c.Name != null && factors.TryGetValue(c.Name, out var factor))
                    Combination.AddLoadCases(c, factor);
        }

        public LoadCombination Combination { get; }
    }

    /// <summary>
    /// The force a result container is designed by.
    /// </summary>
    public enum DesignResultDataNames
    {
        V,
    }

    /// <summary>
    /// The length of a member between the points that brace its weak axis.
    /// </summary>
    public class WeakAxisLength
    {
        /// <summary>
        /// The unbraced weak-axis length: the member's length times the largest gap between its
        /// design locations.
        /// </summary>
        public double WeakLength(SteelDesignMember member, double yieldstress, LoadCombination[] combinations, float[] locations)
        {
            var gaps = locations.Zip(locations.Skip(1), (a, b) => b - a);
            return member.Frame.Length * gaps.DefaultIfEmpty(1).Max();
        }
    }

    /// <summary>
    /// The member design of the LRFD code at the member's locations.
    /// </summary>
    public class AiscMemberCalculator
    {
        public AiscMemberCalculator Namebrace() => this;

        /// <summary>
        /// The locations where the member is braced: its design locations, ends included.
        /// </summary>
        public IEnumerable<float> Calculate_off_Brace_Locations2(SteelDesignMember member, double yieldstress, LoadCombination[] combinations, float weaklength, float[] locations)
        {
            return locations;
        }

        /// <summary>
        /// Designs the member at each location for each combination: one result per location
        /// and combination, its factor the largest ratio of the parts (compression, tension,
        /// flexure) at the location.
        /// </summary>
        public void Design(SteelDesignMember member, double yieldstress, LoadCombination[] combinations, float weaklength, DesignPart compression, DesignPart tension,
            DesignPart flexure, float[] locations, List<float> bracing, SteelFrameDesignInfos info, DesignResultList results, bool includeearthquake)
        {
            foreach (var combination in combinations)
                foreach (var location in locations)
                    results.Add(new SteelCombineForces { SafeFactor = new[] { compression, tension, flexure }.Where(p => p != null).Select(p => p.Ratio).DefaultIfEmpty(0).Max() });
        }
    }

    /// <summary>
    /// One part of a member's design (compression, tension or flexure) and its largest ratio.
    /// </summary>
    public class DesignPart
    {
        public float Ratio;
    }
}

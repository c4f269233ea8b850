using System.Collections.Generic;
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
}

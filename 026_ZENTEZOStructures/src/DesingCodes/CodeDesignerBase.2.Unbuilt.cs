using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.Models;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

// Members of CodeDesignerBase that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from CodeDesignerBase.2.cs.
namespace ZENTEZO.Structures.DesingCodes
{
    public abstract partial class CodeDesignerBase
    {
        /// <summary>
        /// Returns only combinations flagged for design that also belong to this code group,
        /// matched by the group's Guid.
        /// </summary>
        public virtual LoadCombination[] GetDesignCombinations()
        {
            return Yapı.PhysicalModel.LoadCombinations.Where(x => x.CombinationType.HasFlag(LoadCombinationType.Tasarim) && x.GroupCombine == Group.Guid).ToArray();
        }

    }
}

/*
 * Declares two protected virtual hooks of CodeDesignerBase that a code overrides to supply its
 * result containers and design combinations.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.Models;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.DesingCodes
{
    // Members the subclasses of CodeDesignerBase override (their overrides name them), declared here.
    public abstract partial class CodeDesignerBase
    {
        /// <summary>
        /// Returns default, which for an array is null rather than empty, so callers must check for
        /// null.
        /// </summary>
        protected virtual DesignResultContainer_old[] GetContainers() { return default; }

        protected virtual LoadCombination[] GetDesignCombinations_inner() { return default; }

    }
}

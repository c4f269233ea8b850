/*
 * Offers three entry points over load cases for buckling combinations: one that takes a
 * LoadManager and returns nothing, one that takes an array of cases, and one that takes nine cases
 * by role. Both combination overloads return default, which is null for an array, and none of the
 * three changes its arguments.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using System.Numerics;
using System.Runtime.CompilerServices;


namespace ZENTEZO.Structures.Loads
{
    public class LoadDesignComboCreater
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBucklingCombination(LoadManager loadmanager)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadCombination[] CreateLoadCombinationsForBuckling(LoadCase[] laodcases)
        {
            return default;
        }
        /// <summary>
        /// Parameter order decides which case fills each role, so callers must pass the nine cases
        /// in this order or by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadCombination[] CreateLoadCombinationsForBuckling(LoadCase deadload, LoadCase liveload, LoadCase snowload, LoadCase depremx, LoadCase depremy, LoadCase rüzgarx, LoadCase rüzgarnegativex, LoadCase rüzgary, LoadCase rüzgarnegativey)
        {
            return default;
        }

    }



}

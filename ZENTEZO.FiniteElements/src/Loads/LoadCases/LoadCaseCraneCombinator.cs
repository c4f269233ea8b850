/*
 * Combination-group case tied to a structure and a set of crane cases, from which it sizes an
 * array of animation combinations.
 */
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Numerics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public class LoadCaseCraneCombinator : LoadCase
    {
        public override string Groupname => "KombinasyonYükleri";

        public LoadCaseCraneCombinator(FeStructure structure)
        {
            Structure = structure;
        }

        public LoadCombination CreateTesirÇizgisi()
        {
            return null;
        }

        /// <summary>
        /// The count comes from the first crane case only: with 4 static cases there, it returns 4
        /// null slots. A null or empty LoadCaseCranes, or a null LoadCases on that case, throws.
        /// </summary>
        public LoadCombination[] CreateAnimationCases()
        {
            int n = 0;
            n = LoadCaseCranes[0].LoadCases.Length;
            LoadCombination[] combinations = new LoadCombination[n];
            return combinations;
        }

        LoadCase getloadcaswefromcranecasse(LoadCaseCrane canecase, int index)
        {
            return null;
        }

        public FeStructure Structure { get; set; }
        public LoadCaseCrane[] LoadCaseCranes { get; set; }

        public override Vector GetDisplacment(int[] displacementindex)
        {
            return null;
        }

        public override double[] GetDisplacment()
        {
            return null;
        }
    }
}

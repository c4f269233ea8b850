/*
 * Declares a subclass of ConstructionsGroup that adds no members; its parameterless constructor
 * only runs the base one.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Loads
{
    public class ConstructionsGroupSt : ConstructionsGroup
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConstructionsGroupSt() 
        {
        }

    }
}

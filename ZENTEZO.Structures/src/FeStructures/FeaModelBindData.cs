/*
 * Carries a public LoadManager for binding an analysis model. The constructor sets nothing, so the
 * field starts null.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.FeStructures
{
    public class FeaModelBindData
    {
        public LoadManager LoadManager;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeaModelBindData()
        {
             
        }
    }
}

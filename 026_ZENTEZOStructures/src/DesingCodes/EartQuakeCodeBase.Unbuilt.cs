using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Mesh;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;
using OpenTK;

// Members of EartQuakeCodeBase that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from EartQuakeCodeBase.cs.
namespace ZENTEZO.Structures.DesingCodes
{
    public abstract partial class EartQuakeCodeBase
    {
        public override LoadCombination[] GetDesignCombinations()
        {
            
            var combinationlist=new List<LoadCombination>();
            return combinationlist.ToArray();
        }

    }
}

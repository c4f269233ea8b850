using System;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureGroups;
using System.CodeDom.Compiler;
using System.Linq;

// Members of TsSteelGKT that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from TsSteelGKT.cs.
namespace ZENTEZO.Structures.DesingCodes.Ts
{
    public partial class TsSteelGKT
    {
    public override LoadCombination[] GetDesignCombinations()
    {
        // Earthquake combinations are left out because this designer checks members under static
        // combinations only.
        var allcombinations = YapıSistemi.Patterns.GetLoadCombinations();
        var combinations = allcombinations.Where(x => x.Tip != CombinationType.EarthQuake).ToArray();
        // At least two non-earthquake combinations are required; one or none throws, and the
        // caller must add combinations before design.
        if (combinations.Length < 2)
            throw new Exception("Combination Count Less");
        return combinations;
    }

    }
}

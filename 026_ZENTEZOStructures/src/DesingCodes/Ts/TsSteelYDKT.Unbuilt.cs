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

// Members of TsSteelYDKT that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from TsSteelYDKT.cs.
namespace ZENTEZO.Structures.DesingCodes.Ts
{
    public partial class TsSteelYDKT
    {
    /// <inheritdoc/>
    public override LoadCombination[] GetDesignCombinations()
    {
        // Earthquake combinations are filtered out even though CalculateSteel takes an earthquake
        // code.
        var allcombinations = YapıSistemi.Patterns.GetLoadCombinations();
        var combinations = allcombinations.Where(x => x.Tip != CombinationType.EarthQuake).ToArray();
        // Fewer than two remaining combinations throws, including when every combination is of
        // earthquake type.
        if (combinations.Length < 2)
            throw new Exception("Combination Count Less");
        return combinations;
    }

    }
}

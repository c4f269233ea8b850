using System;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureGroups;
using System.Linq;

// Members of Ec3Designer that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from Ec3Designer.cs.
namespace ZENTEZO.Structures.DesingCodes.Eurocode.Steel
{
    public partial class Ec3Designer
    {
    /// <inheritdoc/>
    public override LoadCombination[] GetDesignCombinations()
    {

        // Only non-earthquake combinations are used for EC3 member design.
        var allcombinations = YapıSistemi.Patterns.GetLoadCombinations();
        var combinations = allcombinations.Where(x => x.Tip != CombinationType.EarthQuake).ToArray();
        // Throws when fewer than two combinations remain, so a model with only earthquake
        // combinations cannot be designed.
        if (combinations.Length < 2) throw new Exception("Combination Count Less");
        return combinations;


    }

    }
}

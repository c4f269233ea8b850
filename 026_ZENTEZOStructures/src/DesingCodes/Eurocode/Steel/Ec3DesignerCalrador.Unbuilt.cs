using System;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using System.Linq;

// Members of Ec3DesignerCalrador that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from Ec3DesignerCalrador.cs.
namespace ZENTEZO.Structures.DesingCodes.Eurocode.Steel
{
    public partial class Ec3DesignerCalrador
    {
    /// <inheritdoc/>
    public override LoadCombination[] GetDesignCombinations()
    {

        // Earthquake-type combinations are excluded before the count check.
        var allcombinations = YapıSistemi.Patterns.GetLoadCombinations();
        var combinations = allcombinations.Where(x => x.Tip != CombinationType.EarthQuake).ToArray();
        // Fewer than two remaining combinations throws.
        if (combinations.Length < 2) throw new Exception("Combination Count Less");
        return combinations;


    }

    }
}

/*
 * Gives a steel designer whose only working step is picking design combinations: it reads the
 * structure's load combinations, keeps those without earthquake or modal cases, and stops with an
 * exception when fewer than two remain.
 */
using System;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.Steel;

/// <summary>
/// EC3 şartnamesine göre Steel hesapları 
/// </summary>
public partial class Ec3DesignerCalrador : SteelCodeBase
{


    /// <inheritdoc/>
    public override ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer.BoltDistanceSetting BoltDistance => null;
    /// <inheritdoc/>
    public override CodeDesignerType DesignType => default;

    public Ec3DesignerCalrador()
    {

    }






    #region Primitives

    /// <inheritdoc/>
    protected override void CalculateInner()
    {
    }





    #endregion


    /// <inheritdoc/>
    protected override DesignResultContainer_old[] GetContainers()
    {
        return null;

    }

    /// <inheritdoc/>
    public override LoadCombination[] GetDesignCombinations()
    {

        var allcombinations = Yapı.LoadManager.LoadCombinations;
        // A combination is dropped if any one of its cases is an earthquake or modal case, so
        // G+0.3Q±E goes although its G and Q cases alone would stay.
        var combinations = allcombinations.Where(x => !x.LoadCases.Any(c => c.CaseType == LoadCaseType.Quake || c.IsModalCase())).ToArray();
        // Also thrown when the structure has no combinations at all, or exactly one.
        if (combinations.Length < 2) throw new Exception("Combination Count Less");
        return combinations;


    }
}

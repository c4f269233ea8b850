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

namespace ZENTEZO.Structures.DesingCodes.Ts;

/// <summary>
/// TSE885-181457 tasarımcısını oluşturur.
/// </summary>
public partial class TsSteelYDKT : SteelCodeBase
{
    #region Public Properties   


    /// <inheritdoc/>
    public override ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer.BoltDistanceSetting BoltDistance => null;

    /// <inheritdoc/>
    public override SteelStandart SteelStandartType => default;

    /// <summary>
    /// Design by load and resistance factors: the LRFD formulas of AISC.
    /// </summary>
    public override CodeDesignerType DesignType => CodeDesignerType.LrfdAisc;

    #endregion


    #region Constructor

    /// <summary>
    /// Parameterless constructor does not call the base constructor with a structure or group, so
    /// members that read YapıSistemi have nothing set.
    /// </summary>
    internal TsSteelYDKT()
    {

    }
    /// <summary>
    /// Statik Tasarım Yapmak için bir TsSteelYDKT tasarımcı oluşturur
    /// </summary>
    public TsSteelYDKT(Structure yapı, CodeGroup group) : base(yapı, group, false)
    {

    }
    #endregion

    #region Load Analysis
    /// <inheritdoc/>
    protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
    {
        // Null result means no post-analysis load cases.
        return null;
    }
    internal LoadCaseBase[] CreateLoadCombination(Structure yapı, Solver solver)
    {
        return null;
    }

    /// <summary>
    /// No earthquake combinations come back for the given Dx and Dy factors; the result is null.
    /// </summary>
    internal override LoadCombination[] CreateEarthQuakeCombination(float Dx, float Dy)
    {
        return null;

    }
    #endregion

    #region Result Values
    protected override DesignResultContainer_old[] GetContainers()
    {
        return null;

    }
    #endregion

    #region Nonpublic Methods
    protected override void CalculateInner()
    {
    }
    #endregion

    /// <summary>
    /// Belirtilen Sonuç Tablosuna Göre Tasarım Oranını Hesaplar.
    /// </summary>
    public void CalculateSteel(SteelFrameResultContainer container, EartQuakeCodeBase ea, LoadCombination[] combinations)
    {

    }


    /// <inheritdoc/>
    public override void SetPreAnalysisParameters()
    {

    }

    /// <inheritdoc/>
    public override LoadCombination[] GetDesignCombinations()
    {
        // Earthquake combinations are filtered out even though CalculateSteel takes an earthquake
        // code.
        var allcombinations = Yapı.LoadManager.LoadCombinations;
        var combinations = allcombinations.Where(x => !x.LoadCases.Any(c => c.CaseType == LoadCaseType.Quake || c.IsModalCase())).ToArray();
        // Fewer than two remaining combinations throws, including when every combination is of
        // earthquake type.
        if (combinations.Length < 2)
            throw new Exception("Combination Count Less");
        return combinations;
    }
}

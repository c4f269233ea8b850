using System;
using ZENTEZO.FiniteElements;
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
public partial class TsSteelYDKT : AiscBases.AISC360_16DesignCodeBase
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
        return CreateLoadCombination(Yapı, solver);
    }

    /// <summary>
    /// YDKT (load and resistance factor) combinations of the Turkish steel code (ÇYTHYE 2016,
    /// 5.3.1): 1.4G; 1.2G+1.6Q+0.5S; 1.2G+1.6S+(Q or 0.8W); 1.2G+1.6W+Q+0.5S; 1.2G+Q+0.2S±E;
    /// 0.9G+1.6W; 0.9G±E. Cases of one type are added together, wind and earthquake cases are
    /// alternatives.
    /// </summary>
    internal LoadCaseBase[] CreateLoadCombination(Structure yapı, Solver solver)
    {
        var G = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Dead, false);
        var Q = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Live, false);
        var S = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Snow, false);
        var W = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Wind, true);
        var E = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Quake, true);
        return LoadCombinationGenerator.CreateCombinations(
            new[] { new combodata(1.4f, true, G) },
            new[] { new combodata(1.2f, true, G), new combodata(1.6f, true, Q), new combodata(0.5f, true, S) },
            LoadCombinationGenerator.Lead(S, new combodata(1.2f, true, G), new combodata(1.6f, true, S), new combodata(1, true, Q)),
            LoadCombinationGenerator.Lead(S, new combodata(1.2f, true, G), new combodata(1.6f, true, S), new combodata(0.8f, true, W)),
            LoadCombinationGenerator.Lead(W, new combodata(1.2f, true, G), new combodata(1.6f, true, W), new combodata(1, true, Q), new combodata(0.5f, true, S)),
            LoadCombinationGenerator.Lead(E, new combodata(1.2f, true, G), new combodata(1, true, Q), new combodata(0.2f, true, S), new combodata(1, E)),
            LoadCombinationGenerator.Lead(W, new combodata(0.9f, true, G), new combodata(1.6f, true, W)),
            LoadCombinationGenerator.Lead(E, new combodata(0.9f, true, G), new combodata(1, E)));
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
        return new[] { GetDesignResultContainer("YDKT", SteelMembers, GetDesignCombinations()) };

    }
    #endregion

    #region Nonpublic Methods
    protected override void CalculateInner()
    {
        foreach (var container in GetContainers())
            CalculateSteel(container.Group, Group.EartQuakeCode, container.DesignInfos.ToArray());
    }
    #endregion

    /// <summary>
    /// Belirtilen Sonuç Tablosuna Göre Tasarım Oranını Hesaplar.
    /// </summary>
    public void CalculateSteel(SteelFrameResultContainer container, EartQuakeCodeBase ea, LoadCombination[] combinations)
    {
        // The members' checks by the AISC formulas with the resistance factors φ.
        CheckMembers(container, AiscBases.AiscCodeType.Lrfd, ea, combinations);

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

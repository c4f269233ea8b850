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
/// TS885-550 tasarımcısını oluşturur.
/// </summary>
public partial class TsSteelGKT : AiscBases.AISC360_16DesignCodeBase
{

    #region Properties

    /// <summary>
    /// Bolt Gruplarının Yerleştirileceği minimum ve Maksimum dönel mesafelerini tanımlar
    /// </summary>
    public override ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer.BoltDistanceSetting BoltDistance
    {
        get { return null; }
    }

    public override SteelStandart SteelStandartType
    {
        get { return default; }
    }

    /// <summary>
    /// Design by safety factors: the allowable strength design of the AISC formulas.
    /// </summary>
    public override CodeDesignerType DesignType
    {
        get { return CodeDesignerType.ASD; }
    }

    #endregion

    /// <summary>
    /// Statik Tasarım Yapmak için bir TsSteelGKT tasarımcı oluşturur
    /// </summary>
    public TsSteelGKT(Structure yapı, CodeGroup group) : base(yapı, group, false)
    {
        ScalarValues = new AiscBases.AiscScalerValues();
        ScalarValues.FillDefaultAsd();

    }


    /// <summary>
    /// The combinations of the code, made from the structure's load cases after the analysis.
    /// </summary>
    protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
    {
        return CreateLoadCombination(Yapı);
    }


    /// <summary>
    /// GKT (allowable strength) load combinations of the Turkish steel code (ÇYTHYE 2016, 5.3.2):
    /// G; G+Q; G+S; G+0.75Q+0.75S; G+0.6W; G+0.75Q+0.75(0.6W)+0.75S; 0.6G+0.6W; with the
    /// earthquake G±0.7E; G+0.75Q+0.75(0.7E)+0.75S; 0.6G±0.7E. Cases of one type are added
    /// together, wind cases (one a direction) and earthquake cases are alternatives. The snow
    /// rows come only with snow cases (G+0.75Q alone stays below G+Q).
    /// </summary>
    internal static LoadCase[] CreateLoadCombination(Structure yapı)
    {
        var G = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Dead, false);
        var Q = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Live, false);
        var S = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Snow, false);
        var W = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Wind, true);
        var E = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Quake, true);
        return LoadCombinationGenerator.CreateCombinations(
            new[] { new combodata(1, true, G) },
            new[] { new combodata(1, true, G), new combodata(1, true, Q) },
            LoadCombinationGenerator.Lead(S, new combodata(1, true, G), new combodata(1, true, S)),
            LoadCombinationGenerator.Lead(S, new combodata(1, true, G), new combodata(0.75f, true, Q), new combodata(0.75f, true, S)),
            LoadCombinationGenerator.Lead(W, new combodata(1, true, G), new combodata(0.6f, true, W)),
            LoadCombinationGenerator.Lead(W, new combodata(1, true, G), new combodata(0.75f, true, Q), new combodata(0.75f, true, S), new combodata(0.45f, true, W)),
            LoadCombinationGenerator.Lead(W, new combodata(0.6f, true, G), new combodata(0.6f, true, W)),
            LoadCombinationGenerator.Lead(E, new combodata(1, true, G), new combodata(0.7f, E)),
            LoadCombinationGenerator.Lead(E, new combodata(1, true, G), new combodata(0.75f, true, Q), new combodata(0.75f, true, S), new combodata(0.525f, E)),
            LoadCombinationGenerator.Lead(E, new combodata(0.6f, true, G), new combodata(0.7f, E)));
    }

    protected override DesignResultContainer_old[] GetContainers()
    {
        return new[] { GetDesignResultContainer("GKT", SteelMembers, GetDesignCombinations()) };

    }
    protected override void CalculateInner()
    {
        foreach (var container in GetContainers())
            Calculatesteel(container.Group, container.DesignInfos.ToArray());
    }

    /// <summary>
    /// Belirtilen Sonuç Tablosuna Göre Tasarım Oranını Hesaplar.
    /// </summary>
    public void Calculatesteel(SteelFrameResultContainer container, LoadCombination[] combinations)
    {
        // The members' checks by the AISC formulas with the safety factors Ω.
        CheckMembers(container, AiscBases.AiscCodeType.Asd, Group.EartQuakeCode, combinations);
    }

    public override LoadCombination[] GetDesignCombinations()
    {
        // Earthquake combinations are left out because this designer checks members under static
        // combinations only.
        var allcombinations = Yapı.LoadManager.LoadCombinations;
        var combinations = allcombinations.Where(x => !x.LoadCases.Any(c => c.CaseType == LoadCaseType.Quake || c.IsModalCase())).ToArray();
        // At least two non-earthquake combinations are required; one or none throws, and the
        // caller must add combinations before design.
        if (combinations.Length < 2)
            throw new Exception("Combination Count Less");
        return combinations;
    }
}

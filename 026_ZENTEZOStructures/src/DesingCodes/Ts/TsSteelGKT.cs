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
/// TS885-550 tasarımcısını oluşturur.
/// </summary>
public partial class TsSteelGKT : SteelCodeBase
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
    /// Returning null means no extra load cases are created after analysis; callers must handle
    /// null.
    /// </summary>
    protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
    {
        return null;
    }


    /// <summary>
    /// Returns null, so callers get no combinations from here.
    /// </summary>
    internal static LoadCase[] CreateLoadCombination(Structure yapı)
    {
        return null;
    }

    protected override DesignResultContainer_old[] GetContainers()
    {
        return null;

    }
    protected override void CalculateInner()
    {
    }

    /// <summary>
    /// Belirtilen Sonuç Tablosuna Göre Tasarım Oranını Hesaplar.
    /// </summary>
    public void Calculatesteel(SteelFrameResultContainer container, LoadCombination[] combinations)
    {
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

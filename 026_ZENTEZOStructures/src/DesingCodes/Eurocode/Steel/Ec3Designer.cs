using System;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureGroups;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.Steel;

/// <summary>
/// EC3 şartnamesine göre Steel hesapları 
/// </summary>
public partial class Ec3Designer : SteelCodeBase
{



    #region Properties

    /// <summary>
    /// Bolt Gruplarının Yerleştirileceği minimum ve Maksimum dönel mesafelerini tanımlar
    /// </summary>
    public override ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer.BoltDistanceSetting BoltDistance
    {
        get { return null; }
    }

    /// <inheritdoc/>
    public override SteelStandart SteelStandartType
    {
        get { return default; }
    }

    /// <inheritdoc/>
    public override CodeDesignerType DesignType
    {
        get { return CodeDesignerType.EuroCode3; }
    }

    #endregion

    /// <summary>
    /// Built without a structure, so GetDesignCombinations cannot read patterns until one is set.
    /// </summary>
    internal Ec3Designer()
    {

    }

    /// <summary>
    /// Statik Tasarım Yapmak için bir EC3_Designer tasarımcı oluşturur
    /// </summary>
    public Ec3Designer(Structure yapı, CodeGroup group) : base(yapı, group, false)
    {

    }








    #region Primitives

    /// <inheritdoc/>
    protected override void CalculateInner()
    {
    }

    /// <inheritdoc/>
    protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
    {
        // Callers must accept a null array of load cases.
        return null;

    }

    /// <summary>
    /// EC3 kurallarına göre Çeklik Sınıfına göre ve Elemanın bağlantılarına göre maksimum yük değerlerini hesaplayacak ve Bu değerlere göre Tasarım kombinasyonları oluşturacak
    /// </summary>
    public LoadCaseBase[] CreateLoadCombination(Structure yapı, Solver solver, bool createimperfectionload)
    {
        // Null is returned whatever createimperfectionload is, so no imperfection loads are
        // produced.
        return null;


    }

    internal override LoadCombination[] CreateEarthQuakeCombination(float Dx, float Dy)
    {
        // Dx and Dy are not used; the result is null.
        return null;

    }

    /// <inheritdoc/>
    protected override DesignResultContainer_old[] GetContainers()
    {
        return null;
    }
    #endregion

    /// <inheritdoc/>
    public override LoadCombination[] GetDesignCombinations()
    {

        // Only non-earthquake combinations are used for EC3 member design.
        var allcombinations = Yapı.LoadManager.LoadCombinations;
        var combinations = allcombinations.Where(x => !x.LoadCases.Any(c => c.CaseType == LoadCaseType.Quake || c.IsModalCase())).ToArray();
        // Throws when fewer than two combinations remain, so a model with only earthquake
        // combinations cannot be designed.
        if (combinations.Length < 2) throw new Exception("Combination Count Less");
        return combinations;


    }
}

using System;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureGroups;
using System.Collections.Generic;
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
        return CreateLoadCombination(Yapı, solver, false);
    }

    /// <summary>
    /// EC3 kurallarına göre Çeklik Sınıfına göre ve Elemanın bağlantılarına göre maksimum yük değerlerini hesaplayacak ve Bu değerlere göre Tasarım kombinasyonları oluşturacak
    /// </summary>
    /// <remarks>
    /// EN 1990 6.10 with Table A1.2(B): 1.35G; 1.35G + 1.5 (leading variable) + 1.5ψ0 (the
    /// others), ψ0 = 0.7 (imposed), 0.5 (snow), 0.6 (wind) from Table A1.1; 1.0G + 1.5W; and the
    /// seismic situation 6.12b: G + ψ2Q ± E, ψ2 = 0.3. With imperfection loads, the rows of 6.10
    /// are made once for each direction of the sway imperfection, each gravity case taking its
    /// equivalent horizontal forces with its own factor (EN 1993-1-1, 5.3.2).
    /// </remarks>
    public LoadCaseBase[] CreateLoadCombination(Structure yapı, Solver solver, bool createimperfectionload)
    {
        var G = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Dead, false);
        var Q = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Live, false);
        var S = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Snow, false);
        var W = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Wind, true);
        var E = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Quake, true);
        // Each variable action that the structure has leads once.
        IEnumerable<combodata[]> rows(IEnumerable<LoadCase>[] G, IEnumerable<LoadCase>[] Q, IEnumerable<LoadCase>[] S)
        {
            combodata g = new combodata(1.35f, true, G);
            yield return new[] { g };
            yield return LoadCombinationGenerator.Lead(Q, g, new combodata(1.5f, true, Q), new combodata(1.5f * 0.5f, true, S), new combodata(1.5f * 0.6f, true, W));
            yield return LoadCombinationGenerator.Lead(S, g, new combodata(1.5f, true, S), new combodata(1.5f * 0.7f, true, Q), new combodata(1.5f * 0.6f, true, W));
            yield return LoadCombinationGenerator.Lead(W, g, new combodata(1.5f, true, W), new combodata(1.5f * 0.7f, true, Q), new combodata(1.5f * 0.5f, true, S));
            yield return LoadCombinationGenerator.Lead(W, new combodata(1, true, G), new combodata(1.5f, true, W));
        }
        var all = rows(G, Q, S);
        if (createimperfectionload)
        {
            var ehf = CreateImperfectionCases(G.Concat(Q).Concat(S).SelectMany(c => c));
            IEnumerable<LoadCase>[] with(IEnumerable<LoadCase>[] groups, int d) => groups.Select(c => c.Concat(c.Select(x => ehf[x][d])).ToArray()).ToArray();
            all = Enumerable.Range(0, 4).SelectMany(d => rows(with(G, d), with(Q, d), with(S, d)));
        }
        return LoadCombinationGenerator.CreateCombinations(all.Append(
            LoadCombinationGenerator.Lead(E, new combodata(1, true, G), new combodata(0.3f, true, Q), new combodata(1, E))).ToArray());
    }

    /// <summary>
    /// The seismic situation with the earthquake amplified (EN 1998-1, 6.6.3, the overstrength
    /// 1.1 γov Ω given as Dx along X and Dy along Y): G + ψ2 Q ± D E, ψ2 = 0.3.
    /// </summary>
    internal override LoadCombination[] CreateEarthQuakeCombination(float Dx, float Dy)
    {
        var G = LoadCombinationGenerator.GetCases(Yapı, LoadCaseType.Dead, false);
        var Q = LoadCombinationGenerator.GetCases(Yapı, LoadCaseType.Live, false);
        var E = LoadCombinationGenerator.GetCases(Yapı, LoadCaseType.Quake, true);
        IEnumerable<LoadCase>[] along(CaseDirection direction) => E.Where(c => c.First().Direction == direction).ToArray();
        return LoadCombinationGenerator.CreateCombinations(
            LoadCombinationGenerator.Lead(along(CaseDirection.X), new combodata(1, true, G), new combodata(0.3f, true, Q), new combodata(Dx, along(CaseDirection.X))),
            LoadCombinationGenerator.Lead(along(CaseDirection.Y), new combodata(1, true, G), new combodata(0.3f, true, Q), new combodata(Dy, along(CaseDirection.Y))));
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

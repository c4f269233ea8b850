using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.Ts;

/// <summary>
/// Concrete designer by TS 500, with its load combinations.
/// </summary>
public partial class TsConcrete : CodeDesignerBase
{
    public override CodeDesignerType DesignType => CodeDesignerType.TsConcrete;

    public TsConcrete(Structure yapı, CodeGroup group)
        : base(yapı, group)
    {
    }

    protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
    {
        return CreateLoadCombination(Yapı);
    }

    /// <summary>
    /// TS 500 (2000) 6.2.6: 1.4G + 1.6Q; G + 1.3Q + 1.3W and 0.9G + 1.3W; G + Q ± E and
    /// 0.9G ± E. Cases of one type are added together, wind cases (one a direction) and
    /// earthquake cases are alternatives.
    /// </summary>
    public static LoadCaseBase[] CreateLoadCombination(Structure yapı)
    {
        var G = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Dead, false);
        var Q = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Live, false);
        var W = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Wind, true);
        var E = LoadCombinationGenerator.GetCases(yapı, LoadCaseType.Quake, true);
        return LoadCombinationGenerator.CreateCombinations(
            new[] { new combodata(1.4f, true, G), new combodata(1.6f, true, Q) },
            LoadCombinationGenerator.Lead(W, new combodata(1, true, G), new combodata(1.3f, true, Q), new combodata(1.3f, true, W)),
            LoadCombinationGenerator.Lead(W, new combodata(0.9f, true, G), new combodata(1.3f, true, W)),
            LoadCombinationGenerator.Lead(E, new combodata(1, true, G), new combodata(1, true, Q), new combodata(1, E)),
            LoadCombinationGenerator.Lead(E, new combodata(0.9f, true, G), new combodata(1, E)));
    }

    /// <summary>
    /// Only combinations that contain dead load together with either earthquake or live load are
    /// used for design; dead-only combinations are left out.
    /// </summary>
    protected override LoadCombination[] GetDesignCombinations_inner()
    {
        return (from s in Yapı.LoadManager.LoadCombinations
                where s.LoadCases.Any(c => c.CaseType == LoadCaseType.Dead)
                   && s.LoadCases.Any(c => c.CaseType == LoadCaseType.Quake || c.CaseType == LoadCaseType.Live)
                select s).ToArray();
    }
}

using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.Ts;

/// <summary>
/// Concrete designer by TS 500; it creates no loads of its own.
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
        return null;
    }

    public static LoadCaseBase[] CreateLoadCombination(Structure yapı)
    {
        return null;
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

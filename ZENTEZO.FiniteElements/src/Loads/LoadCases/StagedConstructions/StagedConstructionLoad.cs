using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions
{
  /// <summary>
  /// STAGED CONSTRUCTION tipine gore load case tipini belirleyemse
  /// O Class olusturmaya yarayan 1. yuk kulbudur
  /// </summary>
  public partial class StagedConstructionLoad : LoadCaseStatic
  {
    /// <summary>
    /// Serialization constructor. Direk olarak kullanmaın Field leri bozuyor
    /// </summary>
    internal StagedConstructionLoad() { }

    /// <summary>
    /// Normal constructor
    /// </summary>
    /// <param name="mainload">Main load case. Sadece strain leri kullanılıyor</param>
    /// <param name="groups">Group lardır dikkat edilmesi gereken konu group load caseler main load case ile aynı nodları kullanacaklardır</param>
    public StagedConstructionLoad(LoadCaseStatic mainload, ConstructionsGroup[] groups)
    {
        MainLoad = mainload;
        Groups = groups;
        Name = mainload?.Name;
        foreach (var group in groups) group.ParentLoad = this;
    }

    /// <summary>
    /// Reports that this case holds several results, one per stage.
    /// </summary>
    public override bool IsMultiResultContainer()
    {
      return true;
    }

    /// <summary>
    /// Each stage is shown as one step of an animation.
    /// </summary>
    public override bool IsMultiStepAnimation()
    {
      return true;
    }

    /// <summary>
    /// One result per stage: the construction groups.
    /// </summary>
    public override LoadCase[] GetMultiResults()
    {
        return Groups;
    }

  }
}

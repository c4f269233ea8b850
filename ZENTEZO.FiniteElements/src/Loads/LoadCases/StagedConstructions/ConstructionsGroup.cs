/*
 * A load case standing for one construction stage, which StagedConstructionLoad returns as its
 * per-stage results. Groupname always reports the fixed label "CONSTRUCTION GROUP".
 */
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using CoreApi;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions
{
  public partial class ConstructionsGroup : LoadCase
  {
    internal void ConvertDisplacementtoGlobal(int[] original)
    {
    }

    internal static double[] ConvertDisplacementtoGlobal(double[] array, int[] original)
    {
      return null;
    }

    public override string Groupname
    {
      get { return "CONSTRUCTION GROUP"; }
    }

    #region Functions
    #endregion
  }
}

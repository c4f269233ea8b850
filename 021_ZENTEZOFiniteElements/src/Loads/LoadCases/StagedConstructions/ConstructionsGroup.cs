using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Geometry;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.FiniteElements.Results.ResultSets;
using CoreApi;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions
{
  /// <summary>
  /// Load case for one construction group in a staged analysis. The displacement members return
  /// null or do nothing here.
  /// </summary>
  public class ConstructionsGroup : LoadCase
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
      // Fixed group name shared by every construction group.
      get { return "CONSTRUCTION GROUP"; }
    }

    #region Functions

    public override Vector GetDisplacment(int[] displacementindex)
    {
      return null;
    }

    public override double[] GetDisplacment()
    {
      return null;
    }

    public override void GetDisplacment(FiniteElement element, int[] displacementindex, Vector disp,
      bool usestagedanalysis = true, int dispstartindex = 0)
    {
    }
    #endregion
  }
}

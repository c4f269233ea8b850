/*
 * Holds the switches that control how a model's solid is built, with a copy method and a
 * field-by-field equality test. All seven flags start false, the section polygon type starts at
 * Outer and the offset at 0.
 */
using SectionDesigner.ModelingInfo;

using ZENTEZO.Numerics;
using ZENTEZO.Structures.Models.ModelGeometry;


namespace ZENTEZO.Structures.Models
{
  public partial class ModelSolidOption
  {

    public bool circlesectionsinglesurface = false;
    public bool isuseframesectionhole = false;
    public bool isuseframeendcut = false;
    public bool IsUseFrameSolidCuttedGraphicPoints = false;
    public bool isuseframesectionbound = false;
    public bool isusesectionconnectivitydata = false;
    public bool iscreateframesolidendface = false;
    public SectionPolygonPointsType FrameSectionPolygonType = SectionPolygonPointsType.Outer;
    public double SolidOfset = 0;
    #region Methodes
    /// <summary>
    /// Copies each of the nine fields. A new field must be added both here and in Isequal, or
    /// copies and comparisons will not match the original.
    /// </summary>
    public ModelSolidOption CreateCopy()
    {
      ModelSolidOption a = new ModelSolidOption();
      a.circlesectionsinglesurface = circlesectionsinglesurface;
      a.isuseframesectionhole = isuseframesectionhole;
      a.isuseframeendcut = isuseframeendcut;
      a.IsUseFrameSolidCuttedGraphicPoints = IsUseFrameSolidCuttedGraphicPoints;
      a.isuseframesectionbound = isuseframesectionbound;
      a.isusesectionconnectivitydata = isusesectionconnectivitydata;
      a.iscreateframesolidendface = iscreateframesolidendface;
      a.FrameSectionPolygonType = FrameSectionPolygonType;
      a.SolidOfset = SolidOfset;
      return a;
    }
    public bool Isequal(ModelSolidOption other)
    {

      // other must not be null, since its fields are read directly. SolidOfset is compared with
      // exact ==, so values such as 0.1+0.2 and 0.3 count as different.
      return other.circlesectionsinglesurface == circlesectionsinglesurface &&
    other.isuseframesectionhole == isuseframesectionhole &&
    other.isuseframeendcut == isuseframeendcut &&
    other.IsUseFrameSolidCuttedGraphicPoints == IsUseFrameSolidCuttedGraphicPoints &&
    other.isuseframesectionbound == isuseframesectionbound &&
    other.isusesectionconnectivitydata == isusesectionconnectivitydata &&
    other.iscreateframesolidendface == iscreateframesolidendface &&
    other.FrameSectionPolygonType == FrameSectionPolygonType &&
    other.SolidOfset == SolidOfset;
    }
    #endregion
  }

}

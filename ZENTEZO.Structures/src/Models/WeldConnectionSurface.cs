using SectionDesigner.ModelingInfo;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;


namespace ZENTEZO.Structures.Models
{
  public partial class WeldConnectionSurface : ConSurfaceBase
  {

    #region Constructor
    public bool IsCurvedSurface;
    public int Id;
    public int SectionGroup;
    /// <summary>
    /// t runs from 0 to 1 and is used when a weld round shape is applied. At 0 the start points'
    /// coordinates are taken, at 1 the end points', and values in between are interpolated
    /// linearly.
    /// </summary>
    public float t;//0-1 arası değer. kaynak raund shape uygulanırken bu değere göre düzenleme yapılır.
    //t 0 ise başlangıctaki noktaların koordinatları t 1 ise sondaki noktaları alınır aradaki noktalar lineer serbestçe enterpole edilir
    public WeldConnectionSurface(Vector3d[] points, float thickness, bool iscurvedsurface,int sectiongroup) : base()
    {
      Points = points;
      Thickness = thickness;
      IsCurvedSurface = iscurvedsurface;
      createbox();
      createedgebaşedgeson();
      SectionGroup = sectiongroup;
    }
    public WeldConnectionSurface(Vector3d[] points,Vector3d normal, float thickness, bool iscurvedsurface, int sectiongroup) : base()
    {
      Points = points;
      Thickness = thickness;
      IsCurvedSurface = iscurvedsurface;
      Normal = normal;
      createbox();
      createedgebaşedgeson();
      SectionGroup = sectiongroup;
    }
    #endregion
    #region Mathodes
    private void createbox()
    {
    }
    private void createedgebaşedgeson()
    {
    }
    #endregion
    #region Raycasting

    #endregion
  }
  public partial class BoltConnectionSurface : ConSurfaceBase
  {
    #region Fields
    public float t;//0-1 arası değer. kaynak raund shape uygulanırken bu değere göre düzenleme yapılır.
    //t 0 ise başlangıctaki noktaların koordinatları t 1 ise sondaki noktaları alınır aradaki noktalar lineer serbestçe enterpole edilir
    #endregion
    #region Constructor
    public BoltConnectionSurface(Vector3d Center1, Vector3d Center2, Vector3d p1, Vector3d p2,
        Vector3d p3, Vector3d p4, object parentframe) : base()

    {
      this.Center1 = Center1;
      this.Center2 = Center2;
      Points = new Vector3d[4] { p1, p2, p3, p4 };
      PlaneType = BoltConnecttablePlaneType.Base;
      StructuralElement = parentframe;
    }
    public BoltConnectionSurface CreateCopy()
    {
      // The constructor already copies the points, centres and element; the remaining state is
      // copied after it. The points array is new, but the vectors are the same values.
      BoltConnectionSurface result = new BoltConnectionSurface(Center1, Center2, Points[0], Points[1], Points[2], Points[3], StructuralElement);
      result.StructuralElement = this.StructuralElement;
      result.PlaneType = this.PlaneType;
      result.Pmax = this.Pmax;
      result.Pmin = this.Pmin;
      result.t = this.t;
      result.Normal = this.Normal;
      return result;
    }
    public BoltConnectionSurface(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, StructureElement structralelement) : base()
    {
      Points = new Vector3d[4] { p1, p2, p3, p4 };
      PlaneType = BoltConnecttablePlaneType.Base;
      this.StructuralElement = structralelement;
    }
    /// <summary>
    /// Center2 lies one thickness from BottomRefPoint along the normal. The corner offsets are
    /// taken along the plate's length (MainDirection), by half the length plus the thickness.
    /// </summary>
    public BoltConnectionSurface(PartPlate plate) : base()
    {
      this.Center1 = plate.BottomRefPoint;
      var normal = plate.Normal;
      Center2 = Center1 + normal * plate.Thicknes;
      var org1 = (plate.Length / 2F + plate.Thicknes) * plate.MainDirection;
      var org2 = -org1;
      Points = new Vector3d[4] {
Center1+org1,Center1+org2,Center2+org2,Center2+org1
            };
      PlaneType = BoltConnecttablePlaneType.Base;
      this.StructuralElement = plate;
    }
    #endregion
    /// <summary>
    /// The element the surface belongs to: a structure element or a connection plate.
    /// </summary>
    public object StructuralElement { get; set; }

    public Vector3d Center1 { get; set; }
    public Vector3d Center2 { get; set; }
    public BoltConnecttablePlaneType PlaneType { get; set; }
    /// <summary>
    /// Gets or sets the pmin.
    /// </summary>
    /// <value>The pmin.</value>
    public float? Pmin { get; set; }
    /// <summary>
    /// Gets or sets the pmax.
    /// </summary>
    /// <value>The pmax.</value>
    public float? Pmax { get; set; }
    #region Raycasting

    /// <summary>
    /// None of the IntersectRay overloads test for a hit: each always returns null, and t is 0.
    /// </summary>
    public Vector3d? IntersectRay(RayD ray, out double t)
    {
      t = 0;
      return null;
    }
    public Vector3d? IntersectRay(RayD ray)
    {
      return null;
    }
    public Vector3d? IntersectRay(RayD ray, double tolerance)
    {
      return null;
    }
    #endregion

    public RayD GetCenterRay(bool FirstToEnd)
    {
      // Infinite ray along the bolt axis, from Center1 when FirstToEnd is true and from Center2
      // otherwise, with mLength fixed at 200.
      return FirstToEnd ? new RayD(Center1, Center1.directionV3d(Center2)) { Infinite = true, mLength = 200 } : new RayD(Center2, Center2.directionV3d(Center1)) { Infinite = true, mLength = 200 };
    }
    public double GetWidth()
    {
      var p = Points[0].directionV3d(Points[1]);
      return p.Length;
    }
    /// <summary>
    /// Length is the distance between the two centres, not an edge of the quad.
    /// </summary>
    public double Getlenght()
    {
      var p = Center1.directionV3d(Center2);
      return p.Length;
    }
  }
}

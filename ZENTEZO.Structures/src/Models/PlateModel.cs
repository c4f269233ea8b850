/*
 * Gives a plate's geometry to the model layer: weld sections, weldable edges, weld and ordinary
 * connection planes, bounding planes and the solid. Most of these come from one rectangle, the
 * bounding box of the plate's outline without chamfers. It is placed on the bottom face and raised
 * by the thickness for the top, so every builder indexes the same corners 0–3 in the same order.
 * Weld section info, weldable edges and weld connection planes are built once and then served from
 * private fields. Bounding and connection planes are rebuilt on every call. Only the solid uses
 * the full outline with its cut corners.
 */
using SectionDesigner.ModelingInfo;

using ZENTEZO.Graphics;
using ZENTEZO.Mesh;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Models.ModelGeometry;

using System.Linq;


namespace ZENTEZO.Structures.Models
{
  public partial class PlateModel : Model
  {
    #region Fields
    #endregion
    #region Constructor
    public PlateModel(PartPlate plate) : base()
    {
      this.Plate = plate;
    }
    #endregion
    #region Properties
    public PartPlate Plate
    {
      get;
      set;
    }
    #endregion
    /// <summary>
    /// Caches filled by the create methods below. While a cache is null, the matching getter builds
    /// and stores a new result.
    /// </summary>
    private WeldSectionInfo[] lastWeldSectionInfo;
    private WeldableEdge[] lastWeldableEdges;
    private WeldConnectionSurface[] lastWeldConectionPlanes;
    /// <summary>
    /// The plate's corners: the rectangle round its outline (plate-axis points) on its bottom
    /// face, width along its main direction and length along its top direction. The top is the
    /// bottom plus the thickness along the normal.
    /// </summary>
    private void GetPlateTopBottomPoints(out Vector3d[] TopPoints, out Vector3d[] BottomPoints)
    {
      var outline = Plate.GetNotChamferedPoints();
      // Bounding box of the outline in plate coordinates; Min and Max throw on an empty outline.
      // E.g. (0,10),(10,0),(200,0),(200,80),(0,80) gives x 0–200 and y 0–80, so the chamfer at the
      // origin is filled back in.
      double xmin = outline.Min(p => p.X), xmax = outline.Max(p => p.X), ymin = outline.Min(p => p.Y), ymax = outline.Max(p => p.Y);
      // Corners run (xmin,ymin), (xmax,ymin), (xmax,ymax), (xmin,ymax). Every edge, face and weld
      // builder below relies on this order.
      BottomPoints = new[] { new Vector2d(xmin, ymin), new Vector2d(xmax, ymin), new Vector2d(xmax, ymax), new Vector2d(xmin, ymax) }.Select(p => Plate.Bottomposition + Plate.ConvertPoint_2d_to_3d(p)).ToArray();
      TopPoints = BottomPoints.Select(p => p + Plate.Normal * Plate.Thickness).ToArray();
    }
    #region Public Methodes

    public override WeldSectionInfo[] GetWeldSectionInfo()
    {
      // Once cached, the same array instance is returned to every caller.
      if (lastWeldSectionInfo != null)
        return lastWeldSectionInfo;
      return createWeldSectionInfo();
    }
    private WeldSectionInfo[] createWeldSectionInfo()
    {
      Vector3d[] TopPoints;
      Vector3d[] BottomPoints;
      GetPlateTopBottomPoints(out TopPoints, out BottomPoints);

      Vector3d[] pointsArray = TopPoints;
      for (int i = 0; i < 4; ++i)
      {
        // pointsArray aliases TopPoints, so the corners are rewritten in place into the plate's
        // global transform. The other builders in this class use the corners untransformed.
        pointsArray[i] = Plate.GlobalTransform.Transform(pointsArray[i]);
      }
      // Edges run 0→1, 1→2, 2→3 and 3→0, so TOP1–TOP4 close the ring. The result lists the four
      // top edges before the four bottom ones.
      WeldSectionInfo[] topWeldInfo = new WeldSectionInfo[4]{
                new WeldSectionInfo(WeldEdgeTip.TOP1, new Vector3d[] { pointsArray[0], pointsArray[1] }, Plate.Thicknes,Plate),
                new WeldSectionInfo(WeldEdgeTip.TOP2, new Vector3d[] { pointsArray[1], pointsArray[2] }, Plate.Thicknes,Plate),
                new WeldSectionInfo(WeldEdgeTip.TOP3, new Vector3d[] { pointsArray[2], pointsArray[3] }, Plate.Thicknes,Plate),
                new WeldSectionInfo(WeldEdgeTip.TOP4, new Vector3d[] { pointsArray[3], pointsArray[0] }, Plate.Thicknes,Plate)
            };
      pointsArray = BottomPoints;
      for (int i = 0; i < 4; ++i)
      {
        pointsArray[i] = Plate.GlobalTransform.Transform(pointsArray[i]);
      }
      WeldSectionInfo[] bottomWeldInfo = new WeldSectionInfo[4]{
                new WeldSectionInfo(WeldEdgeTip.BOTTOM1, new Vector3d[] { pointsArray[0], pointsArray[1] }, Plate.Thicknes,Plate),
                new WeldSectionInfo(WeldEdgeTip.BOTTOM2, new Vector3d[] { pointsArray[1], pointsArray[2] }, Plate.Thicknes,Plate),
                new WeldSectionInfo(WeldEdgeTip.BOTTOM3, new Vector3d[] { pointsArray[2], pointsArray[3] }, Plate.Thicknes,Plate),
                new WeldSectionInfo(WeldEdgeTip.BOTTOM4, new Vector3d[] { pointsArray[3], pointsArray[0] }, Plate.Thicknes,Plate)
            };
      lastWeldSectionInfo = topWeldInfo.Concat(bottomWeldInfo).ToArray();
      return lastWeldSectionInfo;
    }
    public override WeldableEdge[] GetWeldableEdges(WeldEdgeTip tip)
    {
      if (lastWeldableEdges != null)
        return lastWeldableEdges.Where(i => i.EdgesType == tip).ToArray();
      return createWeldableEdges(tip);
    }
    private WeldableEdge[] createWeldableEdges(WeldEdgeTip tip)
    {
      Vector3d[] TopPoints;
      Vector3d[] BottomPoints;
      GetPlateTopBottomPoints(out TopPoints, out BottomPoints);
      WeldableEdge[] edges = new WeldableEdge[8]{
                new WeldableEdge(TopPoints[0],TopPoints[1], Plate, WeldEdgeTip.TOP1),
                new WeldableEdge(TopPoints[1],TopPoints[2], Plate, WeldEdgeTip.TOP2),
                new WeldableEdge(TopPoints[2],TopPoints[3], Plate, WeldEdgeTip.TOP3),
                new WeldableEdge(TopPoints[3],TopPoints[0], Plate, WeldEdgeTip.TOP4),
                new WeldableEdge(BottomPoints[0],BottomPoints[1], Plate, WeldEdgeTip.BOTTOM1),
                 new WeldableEdge(BottomPoints[1],BottomPoints[2], Plate, WeldEdgeTip.BOTTOM2),
                                  new WeldableEdge(BottomPoints[2],BottomPoints[3], Plate, WeldEdgeTip.BOTTOM3),
                                                   new WeldableEdge(BottomPoints[3],BottomPoints[0], Plate, WeldEdgeTip.BOTTOM4)
            };
      // All eight edges are cached whatever tip was asked for, so the first call already serves
      // later ones.
      lastWeldableEdges = edges;
      return edges.Where(i => i.EdgesType == tip).ToArray();
    }
    /// <summary>
    /// Plates supply no ModelShape; callers get null.
    /// </summary>
    public override ModelShape GetShape()
    {
      return null;
    }
    protected override WeldConnectionSurface[] GetWeldConectionPlanesInner()
    {
      if (this.lastWeldConectionPlanes != null)
        return lastWeldConectionPlanes;
      return createWeldConectionPlanes();
    }
    private WeldConnectionSurface[] createWeldConectionPlanes()
    {
      Vector3d[] TopPoints;
      Vector3d[] BottomPoints;
      GetPlateTopBottomPoints(out TopPoints, out BottomPoints);
      // Ten surfaces. The top face has thickness Plate.Thickness and the bottom face the negated
      // thickness, and both have group -1. Each side face appears twice, with thickness 0 and
      // section groups 1 to 4. The index layout matches GetConectionPlanes.
      WeldConnectionSurface[] edges = new WeldConnectionSurface[10]{
         new WeldConnectionSurface(new Vector3d[] { TopPoints[1],TopPoints[2],TopPoints[3],TopPoints[0] }, Plate.Thickness, false,-1),
    new WeldConnectionSurface(new Vector3d[] { TopPoints[0],TopPoints[1],BottomPoints[1],BottomPoints[0]}, 0, false, 1),
    new WeldConnectionSurface(new Vector3d[] { TopPoints[0],TopPoints[1],BottomPoints[1],BottomPoints[0]}, 0, false, 1),
    new WeldConnectionSurface(new Vector3d[] { TopPoints[1],TopPoints[2],BottomPoints[2],BottomPoints[1]}, 0, false, 2),
    new WeldConnectionSurface(new Vector3d[] { TopPoints[1],TopPoints[2],BottomPoints[2],BottomPoints[1]}, 0, false, 2),
    new WeldConnectionSurface(new Vector3d[] { TopPoints[2],TopPoints[3],BottomPoints[3],BottomPoints[2]}, 0, false, 3),
    new WeldConnectionSurface(new Vector3d[] { TopPoints[2],TopPoints[3],BottomPoints[3],BottomPoints[2]}, 0, false, 3),
         new WeldConnectionSurface(new Vector3d[] { TopPoints[3],TopPoints[0],BottomPoints[0],BottomPoints[3] }, 0, false, 4),
    new WeldConnectionSurface(new Vector3d[] { TopPoints[3],TopPoints[0],BottomPoints[0],BottomPoints[3] }, 0, false, 4),
                new WeldConnectionSurface(new Vector3d[] { BottomPoints[0],BottomPoints[3],BottomPoints[2],BottomPoints[1]}, -Plate.Thickness, false,-1)
            };
      // Stored before returning, so later calls to GetWeldConectionPlanesInner skip the rebuild.
      lastWeldConectionPlanes = edges;
      return lastWeldConectionPlanes;
    }
    public override ConnectionSurface[] GetBoundingPlanes()
    {
      GetPlateTopBottomPoints(out Vector3d[] TopPoints, out Vector3d[] BottomPoints);
      // The corner orders give outward normals when the plate's 2D axes and Normal form a
      // right-handed frame. Take a w by h rectangle with thickness d. Top (T0,T1,T2,T3) gives
      // (w,0,0)×(0,h,0) = +z. The ymin side (T0,B0,B1,T1) gives (0,0,−d)×(w,0,0) = −y. The bottom
      // gives −z.
      return new ConnectionSurface[6] {
                new ConnectionSurface(new[] { TopPoints[0],TopPoints[1],TopPoints[2],TopPoints[3] }),
                new ConnectionSurface(new[] { TopPoints[0],BottomPoints[0],BottomPoints[1],TopPoints[1] }),
                new ConnectionSurface(new[] { TopPoints[0],TopPoints[3],BottomPoints[3],BottomPoints[0] }),
                new ConnectionSurface(new[] { TopPoints[2],TopPoints[1],BottomPoints[1],BottomPoints[2] }),
                new ConnectionSurface(new[] { TopPoints[2],BottomPoints[2],BottomPoints[3],TopPoints[3] }),

                new ConnectionSurface(new[] { BottomPoints[0],BottomPoints[3],BottomPoints[2],BottomPoints[1] })
            };
    }
    public override ConnectionSurface[] GetConectionPlanes()
    {
      Vector3d[] TopPoints;
      Vector3d[] BottomPoints;
      GetPlateTopBottomPoints(out TopPoints, out BottomPoints);
      // Same face order as the weld connection planes, with each side listed twice. The sides are
      // wound the other way from GetBoundingPlanes. At ymin, (T0,T1,B1,B0) gives (w,0,0)×(0,0,−d)
      // = (0,w·d,0), pointing into the plate. Top (T1,T2,T3,T0) gives (0,h,0)×(−w,0,0) = +z and
      // the bottom −z, so both still face away from the plate.
      ConnectionSurface[] edges = new ConnectionSurface[10] {
                            new ConnectionSurface(new Vector3d[] { TopPoints[1],TopPoints[2],TopPoints[3],TopPoints[0] }) ,

                new ConnectionSurface(new[] { TopPoints[0],TopPoints[1],BottomPoints[1],BottomPoints[0] }),
                new ConnectionSurface(new[] { TopPoints[0],TopPoints[1],BottomPoints[1],BottomPoints[0] }) ,
                new ConnectionSurface(new[] { TopPoints[1],TopPoints[2],BottomPoints[2],BottomPoints[1] }),
                new ConnectionSurface(new[] { TopPoints[1],TopPoints[2],BottomPoints[2],BottomPoints[1] }) ,
                new ConnectionSurface(new[] { TopPoints[2],TopPoints[3],BottomPoints[3],BottomPoints[2] }),
                new ConnectionSurface(new[] { TopPoints[2],TopPoints[3],BottomPoints[3],BottomPoints[2] }),
                new ConnectionSurface(new[] { TopPoints[3],TopPoints[0],BottomPoints[0],BottomPoints[3] }) ,
                new ConnectionSurface(new[] { TopPoints[3],TopPoints[0],BottomPoints[0],BottomPoints[3] }),

                new ConnectionSurface(new[] { BottomPoints[0],BottomPoints[3],BottomPoints[2],BottomPoints[1] })
            };
      return edges;
    }
    /// <summary>
    /// The plate's outline (PlatePoints, its cut corners too) on its top face, extruded by the
    /// thickness against the normal.
    /// </summary>
    public override Solid getsolid(ModelSolidOption option)
    {
      double thickness = Plate.Thickness;
      // Bottomposition plus Normal times the thickness is the same top height used by
      // GetPlateTopBottomPoints. The solid therefore spans the same bottom-to-top range as the
      // bounding planes, though over the true outline rather than its bounding rectangle.
      var TopPoints = Plate.PlatePoints.Select(p => Plate.Bottomposition + Plate.ConvertPoint_2d_to_3d(p) + Plate.Normal * thickness).ToArray();
      return Solid.CreateExtrudeSolid(TopPoints, -Plate.Normal, thickness);
    }
    public override SolidBrep getsolidBrep(ModelSolidOption option)
    {
      // The brep is a conversion of getsolid's result, so it also follows the full outline with
      // cut corners.
      return StructureElements.ShapeElementBase.ToBrep(getsolid(option));
    }
    #endregion
  }
}

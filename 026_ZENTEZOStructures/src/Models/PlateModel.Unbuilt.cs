using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using System.Linq;

// Members of PlateModel that nothing built calls, written against an API no part holds (weld
// section infos made from a tip, two points, a thickness and a plate; weldable edges made from two
// points, a plate and a tip, with EdgesType; the plate's GlobalTransform): left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from PlateModel.cs.
namespace ZENTEZO.Structures.Models
{
  public partial class PlateModel
  {
    private WeldSectionInfo[] lastWeldSectionInfo;
    private WeldableEdge[] lastWeldableEdges;
    /// <summary>
    /// The result is cached after the first build and never cleared, so later changes to the plate
    /// are not picked up.
    /// </summary>
    public override WeldSectionInfo[] GetWeldSectionInfo()
    {
      if (lastWeldSectionInfo != null)
        return lastWeldSectionInfo;
      return createWeldSectionInfo();
    }
    private WeldSectionInfo[] createWeldSectionInfo()
    {
      Vector3d[] TopPoints;
      Vector3d[] BottomPoints;
      GetPlateTopBottomPoints(out TopPoints, out BottomPoints);

      // pointsArray is the same array as TopPoints, so the transform overwrites the corner points
      // in place.
      Vector3d[] pointsArray = TopPoints;
      for (int i = 0; i < 4; ++i)
      {
        // These edges are in global coordinates, unlike the weldable edges and surfaces, which
        // stay in the plate's local placement.
        pointsArray[i] = Plate.GlobalTransform.Transform(pointsArray[i]);
      }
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
      // Order is TOP1..TOP4 and then BOTTOM1..BOTTOM4; each edge runs from corner i to corner i+1.
      lastWeldSectionInfo = topWeldInfo.Concat(bottomWeldInfo).ToArray();
      return lastWeldSectionInfo;
    }
    /// <summary>
    /// The cache holds all eight edges, and each call filters them by tip.
    /// </summary>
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
      lastWeldableEdges = edges;
      return edges.Where(i => i.EdgesType == tip).ToArray();
    }
  }
}

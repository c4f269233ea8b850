/*
 * Turns the corners of a closed 2D outline into chamfered corners, as point lists or as edge
 * lists. Each public method walks the outline one corner at a time, takes the corner, the next
 * point and the previous point, and passes them to applychamfer. applychamfer asks the chamfer
 * object for a run of points along the cut. The outline is expected to repeat its first point at
 * the end, so the loops stop one short and take the previous point of corner 0 from the
 * second-to-last entry. The CornerInfo overloads add the cut's end points around that run, and
 * give up on the whole outline if the first generated point is NaN.
 */
using CoreApi.AutoSaving;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

#nullable disable
namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer
{
  public abstract partial class ChamferBase : AutoSavable,ICloneable
  {
    /// <summary>
    /// Collects only the generated chamfer points of each corner, not the corner points themselves.
    /// chamfer and tersoptions need an entry for each corner. ofset1 and ofset2 may be null, which
    /// means an offset of 0.
    /// </summary>
    public static Vector2d[] GetChamferPoints(Vector2d[] points, ChamferBase[] chamfer,
      int[] chamferpointindex, bool[] tersoptions,double[]ofset1,double[]ofset2)
    {
      List<Vector2d> vector2dList = new List<Vector2d>();
      for (int index1 = 0; index1 < points.Length - 1; ++index1)
      {
        Vector2d v1 = points[index1];
        Vector2d v2 = points[index1 + 1];
        Vector2d v3 = index1 != 0 ? points[index1 - 1] : points[points.Length - 2];

        Vector2d[] ar1 = applychamfer(v1, v2, v3, chamfer[index1],tersoptions[index1],ofset1==null?0: ofset1[index1],ofset2==null?0: ofset2[index1]);

        vector2dList.AddRange(ar1);
      }
        return vector2dList.ToArray();
    }
    /// <summary>
    /// For each corner, writes the corner point, its chamfer points, then the point d2 along the
    /// edge toward the next point. For example, with d2 = 10 and a 100-long edge, the Lerp factor
    /// is 0.1. Corners whose chamfer is null keep just their point.
    /// </summary>
    public static Vector2d[] GetChamferPoints(PartPlate plate,
      CornerInfo[] cornerinfos)
    {
      List<Vector2d> vector2dList = new List<Vector2d>();
      for (int index1 = 0; index1 < plate.Points2d.Length - 1; ++index1)
      {
        Vector2d vector2d1 = plate.Points2d[index1];
        Vector2d vector2d2 = plate.Points2d[index1 + 1];
        Vector2d v3 = index1 != 0 ? plate.Points2d[index1 - 1] : plate.Points2d[plate.Points2d.Length - 2];
        if (cornerinfos[index1].chamfer == null)
        {
          vector2dList.Add(vector2d1);
        }
        else
        {
          vector2dList.Add(vector2d1);

          Vector2d[] ar1 = applychamfer(vector2d1, vector2d2, v3, cornerinfos[index1].chamfer, cornerinfos[index1].swaped, cornerinfos[index1].ofset11, cornerinfos[index1].ofset21);
          vector2dList.AddRange(ar1);
          // A NaN coordinate means the chamfer could not be placed. In that case the plate's
          // unchanged outline is returned and the list built so far is dropped.
          if (double.IsNaN(ar1[0].x))
          {
            return plate.Points2d;
          }
          vector2dList.Add(Vector2d.Lerp(vector2d1, vector2d2, cornerinfos[index1].chamfer.d2/ (float)(vector2d2 - vector2d1).magnitude));
        }
      }
      return vector2dList.ToArray();
    }
    public static RegionEdgeBase[] GetChamferEdges(PartPlate plate, RegionEdgeBase[] edges,
      CornerInfo[] cornerinfos)
    {
      List<RegionEdgeBase> regionEdgeBaseList = new List<RegionEdgeBase>();
      for (int index1 = 0; index1 < plate.Points2d.Length - 1; ++index1)
      {
        Vector2d vector2d1 = plate.Points2d[index1];
        Vector2d vector2d2 = plate.Points2d[index1 + 1];
        Vector2d v3 = index1 != 0 ? plate.Points2d[index1 - 1] : plate.Points2d[plate.Points2d.Length - 2];
        // Corners without a chamfer reuse their source edge as it is.
        if (cornerinfos[index1].chamfer == null)
        {
          regionEdgeBaseList.Add(edges[index1]);
        }
        else
        {
          // Lerp factor 1 - d2/length puts the point d2 short of the next point. For example, 1 -
          // 10/100 = 0.9 lands 10 units before vector2d2.
          Vector2d v2_1 = Vector2d.Lerp(vector2d1, vector2d2, 1f - cornerinfos[index1].chamfer.d2 / (float) (vector2d2 - vector2d1).magnitude);
          Vector2d[] vector2dArray1 = ChamferBase.applychamfer(vector2d1, vector2d2, v3,
            cornerinfos[index1].chamfer, cornerinfos[index1].swaped, cornerinfos[index1].ofset11, cornerinfos[index1].ofset21).Prepend<Vector2d>(vector2d1).Append<Vector2d>(v2_1).ToArray<Vector2d>();
          // Joins consecutive points of the chain into edges, and the last one wraps back to the
          // chain's first point. Every new edge copies the source edge's EdgeParameters.
          for (int index2 = 0; index2 < vector2dArray1.Length; ++index2)
            regionEdgeBaseList.Add(RegionEdgeBase.FromParamType(vector2dArray1[index2],
              vector2dArray1[index2 == vector2dArray1.Length - 1 ? 0 : index2 + 1], edges[index1].EdgeParameters));
        }
      }
      return regionEdgeBaseList.ToArray();
    }

    /// <summary>
    /// Linear search that returns the first entry whose cornerindex matches, or null when there is
    /// none.
    /// </summary>
    private static CornerInfoNew findcornerinfo(CornerInfoNew[] testdata,
      int index)
    {
      foreach (CornerInfoNew testdatum in testdata)
      {
        if (testdatum.cornerindex == index)
          return testdatum;
      }
      return null;
    }

    public static RegionEdgeBase[] GetChamferEdges(PartPlate plate, RegionEdgeBase[] edgesource,
      CornerInfoNew[] cornerinfos)
    {
      List<Vector2d> vector2dList = new List<Vector2d>();
      for (int index1 = 0; index1 < plate.Points2d.Length - 1; ++index1)
      {
        Vector2d v1 = plate.Points2d[index1];
        Vector2d v2 = plate.Points2d[index1 + 1];
        Vector2d v3 = index1 != 0 ? plate.Points2d[index1 - 1] : plate.Points2d[plate.Points2d.Length - 2];
        if (ChamferBase.findcornerinfo(cornerinfos, index1) == null)
        {
          vector2dList.Add(v1);
        }
        else
        {
          // Asks for 40 points per cut instead of the default 4, which gives a finer chamfer path.
          Vector2d[] ar1 = ChamferBase.applychamfer(v1, v2, v3, ChamferBase.findcornerinfo(cornerinfos, index1).chamfer, ChamferBase.findcornerinfo(cornerinfos, index1).swaped,
            ChamferBase.findcornerinfo(cornerinfos, index1).ofset11, ChamferBase.findcornerinfo(cornerinfos, index1).ofset21, 40);
          vector2dList.AddRange(ar1);
          vector2dList.Add(Vector2d.Lerp(v1, v2, ChamferBase.findcornerinfo(cornerinfos, index1).chamfer.d2 / (float) (v2 - v1).magnitude));
          if (double.IsNaN(ar1[0].x))
          {
            return PointExtensions2d.CalculateEdges(plate.Points2d, plate.OuterEdgeParamType);
          }
        }
      }
      // Closes the ring by repeating the first point, then reverses the traversal direction before
      // the points are turned into edges with the plate's outer edge type.
      vector2dList.Add(vector2dList[0]);
      vector2dList.Reverse();
      return PointExtensions2d.CalculateEdges(vector2dList.ToArray(), plate.OuterEdgeParamType);
    }

    /// <summary>
    /// v2_1 sits d1 from v3 along the segment v1→v3; for example, d1 = 5 on a 50-long side gives
    /// factor 0.9. v0 sits d2 from v2 on the edge v1→v2. Both are shifted by ofset2 times the unit
    /// direction of v3 from the origin. Point i uses parameter i/40 + ofset1/|v1−v2|, so with the
    /// default count of 4 it runs 0, 0.025, 0.05, 0.075 plus that offset. ters swaps which end
    /// point is passed first.
    /// </summary>
    private static Vector2d[] applychamfer(Vector2d v1, Vector2d v2, Vector2d v3,
      ChamferBase chemfer,bool ters,double ofset1,double ofset2,int edgecount = 4)
    {
      Vector2d basePoint = new Vector2d(v3.x, v3.y);
      Vector2d vector2d1 = Vector2d.Normalize(basePoint);
      Vector2d[] array = new Vector2d[edgecount];
      Vector2d v2_1 = Vector2d.Lerp(v1, v3, 1f - chemfer.d1 / (float) (v3 - v1).magnitude);
      Vector2d v0 = Vector2d.Lerp(v1, v2, 1f - chemfer.d2 / (float) (v2 - v1).magnitude) + vector2d1 * ofset2;
      for (int index = 0; index < array.Length; ++index)
      {
        if(ters)
          array[index] = chemfer.GetChamferPoint(v2, v1, v2_1+vector2d1*ofset2, v0, (float)index / (float) 40+ (float) (ofset1 / (v1 - v2).magnitude));
        else
          array[index] = chemfer.GetChamferPoint(v2, v1, v0, v2_1 + vector2d1 * ofset2,
            (float) index / (float) 40 + (float) (ofset1 / (v1 - v2).magnitude));
      }
      return array;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object Clone()
    {
      // MemberwiseClone makes a shallow copy of this chamfer object.
      return this.MemberwiseClone();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected ChamferBase()
    {
    }
  }
}

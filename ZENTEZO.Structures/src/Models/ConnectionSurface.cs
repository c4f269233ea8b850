/*
 * Represents a four-cornered planar face used when parts are connected, and answers geometric
 * queries on it: its width, the edge location nearest two point sets, an in-place shift along its
 * normal, and ray hits. The normal is fixed when the face is built from corners, using the first,
 * second and fourth corners. The ray methods split the quad along its 0–2 diagonal into two
 * triangles. IntersectRay can reject rays that run along the normal, and it can test a shifted
 * copy of the corners without moving them. The IntersectsPoint overloads first go through a plane
 * intersection helper.
 */
using SectionDesigner.ModelingInfo;

using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models.ModelGeometry;

using System;
using System.Collections.Generic;

namespace ZENTEZO.Structures.Models
{
  public partial class ConnectionSurface
  {
    public bool MainSurface;
    public int CurvedFrameId;
    internal int[] triindex;
    public bool? isstartsurface;
    #region Constructor
    public bool IsCurvedSurface;
    internal ConnectionSurface()
    {

    }
    /// <summary>
    /// Needs at least four points. The normal is (P1−P0)×(P3−P0), normalized. For the unit square
    /// (0,0,0),(1,0,0),(1,1,0),(0,1,0), the usual cross product gives (1,0,0)×(0,1,0) = (0,0,1).
    /// </summary>
    public ConnectionSurface(params Vector3d[] points) : base()
    {
      Points = points;
      Normal = (points[1] - points[0]).CrossProduct(points[3] - points[0]).Normalize();
    }
    #endregion
    public double GetWidth()
    {
      // Distance from the first corner to the second; e.g. (0,0,0) to (3,4,0) gives sqrt(25) = 5.
      return Math.Sqrt((Points[1] - Points[0]).LengthSquared);
    }
    public void FindNearstEdgeLocation(Vector3d[] pos1, Vector3d[] pos2, out Vector3d raypos, out Vector3d surfaceedgepos)
    {
      Vector3d normal;
      // The helper also yields a normal, which this wrapper drops.
      Common.Models.Geometry.Helper.FindNearstEdgeLocation(pos1, pos2, Points, out raypos, out surfaceedgepos,out normal);
    }
    private void createtridata()
    {
    }

    public ConnectionSurface CreateCopy()
    {
      // Built through the parameterless constructor, so Normal is taken over as it is rather than
      // recomputed from the corners. triindex is an array, so the copy shares it with this
      // surface.
      ConnectionSurface a = new ConnectionSurface();
      a.MainSurface = MainSurface;
      a.CurvedFrameId = CurvedFrameId;
      a.triindex = triindex;
      a.isstartsurface = isstartsurface;
      a.Points = Points;
      a.Normal = Normal;
      return a;
    }
    internal void normal_dogrultusunda_ilerlet(double ofset)
    {
      // Only the first four corners move. Normal stays valid because a shift along the normal
      // keeps the plane's orientation. With Normal (0,0,1) and ofset 2, each corner's z grows by
      // 2.
      for (int i = 0; i < 4; i++)
      {
        Points[i] += Normal * ofset;
      }
    }
    #region Raycasting
    public Vector3d? IntersectRay(ref RayD ray, out double t, bool testcull = false, in Vector3d? ofset = null)
    {
      // NaN survives only when culling rejects the ray. On every other path IntersectRayinner
      // overwrites t, and it sets 0 on a miss.
      t = double.NaN;
      if (testcull)
      {
        // Back-face culling
        var x = new Vector3d(ray.Direction.x, ray.Direction.y, ray.Direction.z);
        var dp = Normal.Dot(x);
        // A positive dot product means the ray runs the same way as the normal, so it meets the
        // back of the face.
        if (dp > 0)
          return null;
      }
      if (ofset != null)
      {
        // Shifted copies are tested so the stored corners stay where they are.
        Vector3d p0 = Points[0] + ofset.Value;
        Vector3d p1 = Points[1] + ofset.Value;
        Vector3d p2 = Points[2] + ofset.Value;
        Vector3d p3 = Points[3] + ofset.Value;
        return IntersectRayinner(ray, ref p0, ref p1, ref p2, ref p3, out t);
      }
      else
      {
        return IntersectRayinner(ray, ref Points[0], ref Points[1], ref Points[2], ref Points[3], out t);
      }
    }
    private Vector3d? IntersectRayinner(RayD ray, ref Vector3d po1, ref Vector3d po2, ref Vector3d po3, ref Vector3d po4, out double t)
    {
      t = 0;
      var vertices = new List<Vector3d> { po1, po2, po3, po4 };
      double? tp = null, t1 = null;
      if (vertices.Count == 4)
      {

        // Cast ray twice to form two triangles
        var th1 = Vector3d.RayTriangleIntersectCull(new Vector3d(ray.Origin.x, ray.Origin.y, ray.Origin.z), new Vector3d(ray.Direction.x, ray.Direction.y, ray.Direction.z), vertices[0],
            vertices[1], vertices[2], out tp);
        // The triangles are (0,1,2) and (2,3,0). As soon as the first test reports a t, its
        // outcome is final: if th1 is false the method returns null without trying the second
        // triangle.
        if (tp != null) { t = tp.Value; return th1 ? new Vector3d(ray.Origin.x, ray.Origin.y, ray.Origin.z) + new Vector3d(ray.Direction.x, ray.Direction.y, ray.Direction.z) * t : null; }
        var th2 = Vector3d.RayTriangleIntersectCull(new Vector3d(ray.Origin.x, ray.Origin.y, ray.Origin.z), new Vector3d(ray.Direction.x, ray.Direction.y, ray.Direction.z), vertices[2], vertices[3],
            vertices[0], out t1);
        if (t1 != null) { t = t1.Value; return th2 ? new Vector3d(ray.Origin.x, ray.Origin.y, ray.Origin.z) + new Vector3d(ray.Direction.x, ray.Direction.y, ray.Direction.z) * t : null; }
      }
      return null;
    }
    public Vector3d? IntersectsPoint(ref RayD ray)
    {
      Vector3d v1 = new Vector3d(ray.Origin.x, ray.Origin.y, ray.Origin.z);
      Vector3d direction = new Vector3d(ray.Direction.x, ray.Direction.y, ray.Direction.z);
      double intersectionAbsDist;

      return Common.Models.Geometry.Helper.RayPlaneIntersection(v1, direction, Points, out intersectionAbsDist);

    }
    public Vector3d? IntersectsPoint(ref RayD ray, out double t, double tolerance = 1e-06)
    {
      Vector3d v1 = new Vector3d(ray.Origin.x, ray.Origin.y, ray.Origin.z);
      Vector3d direction = new Vector3d(ray.Direction.x, ray.Direction.y, ray.Direction.z);


      Vector3d intersectionpoint;
      double intersectionAbsDist;
      // The plane is the one the corner points span.
      var hit = Common.Models.Geometry.Helper.RayPlaneIntersection(v1, direction, Points, out intersectionAbsDist);

      bool isintersected = hit != null;
      intersectionpoint = hit ?? default;

      // A negative distance from the plane helper ends the test with t = 0 and no hit.
      if (intersectionAbsDist < 0)
      {
        t = 0;
        return null;
      }
      else
      {
        // Tries triangle (0,2,3) first and then (0,1,2). This is the same 0–2 diagonal split as
        // IntersectRayinner, but with the non-culling triangle test.
        var tri = Vector3d.RayTriangleIntersect(v1,
             direction, Points[0], Points[2], Points[3],
             out t);
        if (tri)
        {
          return v1 + direction * t;
        }
        else
        {
          tri = Vector3d.RayTriangleIntersect(v1,
             direction, Points[0], Points[1], Points[2],
             out t);
          if (tri)
            return v1 + direction * t;
          return null;
        }
      }

    }
    #endregion
  }

}

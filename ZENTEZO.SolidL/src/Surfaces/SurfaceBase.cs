/*
 * Abstract base for parametric surfaces that links three coordinate spaces: 3D points, raw UV and
 * scaled UV. Derived types override point evaluation, the point-to-UV inverse, normals and the
 * raw/scaled conversions, and the helpers here build batch conversions, triangulation and point
 * projection on top of them. Triangulation collects a face's outer boundary in a BoundedPlane3d,
 * maps its points to raw UV and tessellates them with Earcut. It then lifts every UV point back to
 * 3D with GetCoord and attaches normals. Each virtual member defined here returns null, a default
 * value or nothing until a derived surface replaces it.
 */
using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using static ZENTEZO.Graphics.Triangulaters.Earcut2D;
using ZENTEZO.Graphics.Voronois.Geometry;
using ZENTEZO.SolidL.STEPRepresantation;
using verb.core;
using verb.geom;
using ZENTEZO.Graphics.Triangulaters;
using CoreApi.AutoSaving;

namespace ZENTEZO.SolidL.Surfaces;


public abstract partial class SurfaceBase : AutoSavable
{
    /// <summary>
    /// ProjectPoint dereferences this without a null check, so it must be assigned before that
    /// method is called.
    /// </summary>
    public QuadricRepresantation? QuadricData;
    private double storedValue;
    private bool firstFlag;
    private bool secondFlag;
    
    public virtual Curves3dBase[]? Intersect(SurfaceBase? surf)
    {
        return null;
    }


    public virtual Vector3d[] Intersect(Curves3dBase? curve) 
    {
        return null;
    }
    
    public virtual NurbsSurface GetNurbSurface()
    {
        return null;
    }
    
    /// <summary>
    /// Takes raw UV, with Xvalue as u and Yvalue as v; scaled coordinates go through
    /// GetCoordFromUvScaled instead.
    /// </summary>
    public Vector3d GetCoord(in Vector2d uvcoord)
    {
        return GetCoord(uvcoord.Xvalue, uvcoord.Yvalue);
    }
    
    /// <summary>
    /// Null input gives null and an empty array gives an empty result; each scaled point is turned
    /// into raw UV by ScaledUVToUV before GetCoord evaluates it.
    /// </summary>
    public Vector3d[] GetCoordFromUvScaled(params Vector2d[] scaleduvcoord)
    {
        if (scaleduvcoord==null)
        {
            return null;
        }
        
        var result = new Vector3d[scaleduvcoord.Length];

        for (int i = 0; i < scaleduvcoord.Length; i++)
        {
            result[i] = GetCoord(ScaledUVToUV(scaleduvcoord[i]));
        }
        
        return result;
    }
    
    
    /// <summary>
    /// Goes through UV, so the result is the unit normal at whatever parameters GetCoordUv picks
    /// for the point, also for points that are not on the surface.
    /// </summary>
    public Vector3d GetNormal(Vector3d coord)
    {
        var uvs = GetCoordUv(coord);
        
        return GetNormal(uvs).Normalize();
    }
    
    /// <summary>
    /// Throws on a null array; each point is mapped on its own through GetCoordUv, and
    /// triangulation uses this to turn its points into raw UV.
    /// </summary>
    public Vector2d[] GetCoordUv(Vector3d[] coord)
    {
        Vector2d[] result = new Vector2d[coord.Length];
        
        for (int i = 0; i < coord.Length; i++)
        {
            var pantcoord=coord[i];
            
            result[i] = GetCoordUv(pantcoord);
        }
        
        return result;
    }

    /// <summary>
    /// Point to raw UV through GetCoordUv, then raw to scaled through UVToScaledUV.
    /// </summary>
    public  Vector2d GetCoordScaledUv(Vector3d coordinat)
    {
        return UVToScaledUV(GetCoordUv(coordinat));
    }
    
    /// <summary>
    /// Runs in the other direction from the Vector3d overload: the input is treated as scaled UV
    /// and comes back as raw UV from ScaledUVToUV.
    /// </summary>
    public Vector2d GetCoordScaledUv(Vector2d coordinat)
    {
        return ScaledUVToUV(coordinat);
    }
    
    public Vector2d[] GetCoordScaledUv(Vector3d[] coord)
    {
        Vector2d[] result = new  Vector2d[coord.Length];
        
        for (int i = 0; i < coord.Length; i++)
        {
            var pantcoord=coord[i];
            
            result[i] = UVToScaledUV(GetCoordUv(pantcoord));
        }
        
        return result;
    }
    
    /// <summary>
    /// Applies the Vector2d overload to each element, so every scaled input comes back as raw UV.
    /// </summary>
    public Vector2d[] GetCoordScaledUv(Vector2d[] coord)
    {
        Vector2d[] result = new  Vector2d[coord.Length];
        
        for (int i = 0; i < coord.Length; i++)
        {
            var pantcoord=coord[i];
            
            result[i] = GetCoordScaledUv(pantcoord);
        }
        
        return result;
    }
    
    /// <summary>
    /// Uses the no-face branch of Triangulate, which builds its own empty face and does not call
    /// CheckConvexTriangles.
    /// </summary>
    public void Triangulate(out Vector3d[] vertices,out int[] indexes)
    {
        var result = Triangulate(null);
        vertices = result.Points;
        indexes = result.Indices;
    }
    
    public virtual Vector3d[] RayIntersection(RayD stdray, bool checkdir)
    {
        return null;
    }
    
    /// <summary>
    /// Only outer loops feed the boundary; vertex loops and inner loops are skipped, so holes are
    /// not traced. Open curves add one straight segment from start to end; closed curves are
    /// sampled with at least 20 points, or 50 per unit of Ulength. The holes array is always
    /// empty.
    /// </summary>
    public void GetTriangulateUVMapData(SolidFaceBrep shell, out Vector2d[] pnts, out Vector2d[][] holes)
    {
        BoundedPlane3d bound = new BoundedPlane3d();

        foreach (var item in shell.Loops)
        {
            if (item is SolidVertexLoop soslo)
            {
                continue;
            }

            if (item.TypeValue == LoopType.InnerLoop)
            {
                continue;
            }

            // Only the curve's closed flag, end points and samples are used below.
            var halfcurv = item.CreateHalfEdgeCurve(out int curvidx);

            if (!halfcurv.IsClosed)
            {
                // An open curve adds only the chord from StartPoint to EndPoint, so any bend
                // between them does not reach the boundary.
                bound.AddSegment(halfcurv.StartPoint, halfcurv.EndPoint,true);
            }
            else
            {
                // Example: Ulength 0.2 gives 10, which is raised to 20 points; Ulength 3 gives 150
                // points. Math.Max takes its double overload here.
                bound.AddSegments(halfcurv.GetPoints(Math.Max(20,halfcurv.Ulength*50)));
            }
        }
        
        // Triangulate must run before Triangulation.Points is read.
        bound.Triangulate();

        pnts = new Vector2d[bound.Triangulation.Points.Length];
        // The triangulation's points, not only the boundary input, are mapped to raw UV, so pnts
        // matches Triangulation.Points one to one.
        var uvs = GetCoordUv(bound.Triangulation.Points);

        // No holes are traced, so the holes array is empty.
        holes = new Vector2d[0][];

        for (int i = 0; i < pnts.Length; i++)
        {
            pnts[i] = new Vector2d(uvs[i].Xvalue, uvs[i].Yvalue);
        }
    }

    public void GetTriangulateUVMapData_eski(SolidFaceBrep shell, out Vector2d[] pnts, out Vector2d[][] holes)
    {
        // The face must lie on a PlanarSurface: for any other surface the as-cast yields null and
        // reading Normal throws.
        var orjplane = shell.Surface as PlanarSurface;
        var normal = orjplane.Normal;
         BoundedPlane3d bound=new BoundedPlane3d();

                 foreach (var item in shell.Loops)
           {
               if (item is SolidVertexLoop soslo)
               {
                   continue;
               }
               
               if (item.TypeValue == LoopType.InnerLoop)
               {
                   continue;
               }
               
               var halfcurv= item.CreateHalfEdgeCurve(out int curvidx);
               
    
               
               if (!halfcurv.IsClosed)
               {
                   // Unlike GetTriangulateUVMapData, the segment is added through the two-argument
                   // AddSegment.
                   bound.AddSegment(halfcurv.StartPoint,halfcurv.EndPoint);
               }
               else
               {
                   bound.AddSegments(halfcurv.GetPoints(Math.Max(20,halfcurv.Ulength*50)));
               }
               
           }
           
           bound.Triangulate();
           
           pnts = new Vector2d[bound.Triangulation.Points.Length];
           var uvs = GetCoordUv(bound.Triangulation.Points);
           
           // holes has one slot whose entry stays null, unlike the empty array that
           // GetTriangulateUVMapData returns.
           holes = new Vector2d[1][];
           
           for (int i = 0; i < pnts.Length; i++)
           {
               pnts[i] = new Vector2d(uvs[i].Xvalue, uvs[i].Yvalue);
           }
    }
    
    public  TriangleResult3d Triangulate(SolidFaceBrep? soface)
    {
        // A given face goes through TriangulateFace, and CheckConvexTriangles then runs on the 3D
        // result against this surface.
        if (soface is not null)
        {
            var result = TriangulateFace(soface);
            result.CheckConvexTriangles(this);
            return result;
        }
        else
        {
            // The boundary comes from the loops of a freshly made SolidFaceBrep, not from any face
            // a caller holds.
            var mathface = new SolidFaceBrep();
            GetTriangulateUVMapData(mathface, out var outpoints, out var holes);
            var trires = new TriangleResult2d();
            trires.Points = outpoints;
            trires.IsPlanar = false;
            trires.IsCounterClockWise = true;
            TriangleResult2d triarr = new TriangleResult2d();

            // For null holes the points are wrapped in a bounding quad instead of being split into
            // hole offsets.
            if (holes is null)
            {
                BoundingBox2d box2D = new BoundingBox2d(trires.Points);
                var array = Quad(box2D);
                // The quad fills indexes 0 to 3 and the surface points are copied in from index 4,
                // so Quad's array must have room for both.
                Array.Copy(trires.Points, 0, array, 4, trires.Points.Length);
                triarr.CoveredDimension = trires.CoveredDimension;
                triarr.IsCounterClockWise = trires.IsCounterClockWise;
                triarr.IsPlanar = trires.IsPlanar;
                triarr.Points = array;
                // With 4 as the only hole start, the four quad corners form the outer ring and all
                // the original points form one hole, following earcut's hole-index convention.
                triarr.Indices = Earcut.Tessellate(triarr.Points, new int[1] { 4 });
                trires = triarr;
            }
            else
            {
                int[] array2 = new int[holes.Length];
                for (int i = 0; i < array2.Length; i++)
                {
                    // Running start offsets: with 10 outer points and holes of 4 and 3 points,
                    // array2 is [10, 14]. With the empty holes array from GetTriangulateUVMapData,
                    // array2 is empty and earcut sees only the outer ring.
                    array2[i] = i == 0 ? trires.Points.Length : array2[i - 1] + holes[i - 1].Length;
                }

                // Flat point buffer: the outer points first, then every hole in order, with each
                // hole's start index in array2.
                Vector2d[] array3 = new Vector2d[trires.Points.Length + holes.Sum((Vector2d[] x) => x.Length)];
                int num = 0;
                Array.Copy(trires.Points, array3, trires.Points.Length);
                num += trires.Points.Length;
                for (int j = 0; j < holes.Length; j++)
                {
                    Array.Copy(holes[j], 0L, array3, num, holes[j].Length);
                    num += holes[j].Length;
                }

                triarr.CoveredDimension = trires.CoveredDimension;
                triarr.IsCounterClockWise = trires.IsCounterClockWise;
                triarr.IsPlanar = trires.IsPlanar;
                triarr.Points = array3;
                triarr.Indices =Earcut.Tessellate(array3, array2);
                trires = triarr;
            }

            TriangleResult3d result = new TriangleResult3d(trires.CoveredDimension, trires.IsCounterClockWise);
            // Triangulated points are raw UV here, as the boundary points were produced as raw UV.
            result.Points = trires.Points.Select(x => GetCoord(x)).ToArray();
            // One normal per lifted 3D point, computed from the points rather than from UV.
            result.Normals = GetNormal(result.Points);
            result.Indices = trires.Indices;
            return result;
            
        }
    }
    
    TriangleResult3d TriangulateFace(SolidFaceBrep? f)
    {
        // Ensure the surface has been tessellated if needed
        if (GetNurbSurface() != null)
        {
            // Skipped when GetNurbSurface returns null, as the base version does.
            GetNurbSurface().Tessellate(new Tuple<object, object>(this, true), null);
        }

        var mathface = f;
        // A null face is replaced by an empty SolidFaceBrep, as in the no-face branch of
        // Triangulate.
        if (mathface == null)
        {
            mathface = new SolidFaceBrep();
        }

        GetTriangulateUVMapData(mathface, out var outpoints, out var holes);

        // Create a 2D triangulation result in UV space.
        TriangleResult2d result = new TriangleResult2d();
        result.Points = outpoints;
        result.IsPlanar = false;
        result.IsCounterClockWise = true;

        // For null holes the loop points are tessellated as a hole inside the bounding quad, with
        // a fixed-index list passed to earcut.
        if (holes == null)
        {
            // Compute a bounding box around the outer loop.
            BoundingBox2d bounds = new BoundingBox2d(result.Points);
            // Get a quad around the bounding box.
            var quadBox = Quad(bounds);
           
            // Combine the quad (bounding box) with the outer loop points.
            var yeniarr = new Vector2d[quadBox.Length + result.Points.Length];
           

            // Run Earcut to generate indices which includes the outer loop and the auto‑generated interior.
            int[] fixpntsindexes = new int[result.Points.Length];
            fixpntsindexes[0] = quadBox.Length;
            for (int i = 0; i < fixpntsindexes.Length; i++)
            {
                yeniarr[i] = quadBox[i];
                fixpntsindexes[i]=i;
            }
            fixpntsindexes[^1] = quadBox.Length - 1;
            
            // Append the outer loop points
            Array.Copy(result.Points, 0, yeniarr, quadBox.Length, result.Points.Length);

            var outeridxarry = new int[outpoints.Length];

            for (int i = 0; i < outeridxarry.Length; i++)
            {
                outeridxarry[i] = fixpntsindexes[^1] + i + 1;
                fixpntsindexes[i + quadBox.Length] = outeridxarry[i];
            }

            
            // The fixed-index list is rebuilt here: indexes 0 to quadBox.Length-1 for the quad,
            // then outeridxarry for the loop points.
            fixpntsindexes = new int[quadBox.Length + outeridxarry.Length];
            
            for (int i = 0; i < quadBox.Length; i++)
            {
                fixpntsindexes[i] = i;
            }
            
            Array.Copy(outeridxarry, 0, fixpntsindexes, quadBox.Length, outeridxarry.Length);

            // The quad is the outer ring, the loop points from index quadBox.Length form one hole,
            // and fixpntsindexes goes in as the third argument.
            result.Indices = Earcut.Tessellate(yeniarr, new int[] { quadBox.Length },fixpntsindexes);
            result.Points = yeniarr;
        }
        else
        {
            // Multi-hole case.
            int[] deligi = new int[holes.Length];
            for (int i = 0; i < deligi.Length; i++)
            {
                // Same prefix offsets as in Triangulate: each hole starts where the previous one
                // ends, after the outer points; an empty holes array gives no offsets.
                deligi[i] = i == 0 ? result.Points.Length : deligi[i - 1] + holes[i - 1].Length;
            }

            var yeniarr = new Vector2d[result.Points.Length + holes.Sum(x => x.Length)];
            int cnt = 0;
            Array.Copy(result.Points, yeniarr, result.Points.Length);
            cnt += result.Points.Length;
            for (int i = 0; i < holes.Length; i++)
            {
                Array.Copy(holes[i], 0, yeniarr, cnt, holes[i].Length);
                cnt += holes[i].Length;
            }

            TriangleResult2d teo = new TriangleResult2d();
            teo.CoveredDimension = result.CoveredDimension;
            teo.IsCounterClockWise = result.IsCounterClockWise;
            teo.IsPlanar = result.IsPlanar;
            teo.Points = yeniarr;
            teo.Indices = Earcut.Tessellate(yeniarr, deligi);
            result = teo;
        }

        // Convert the 2D UV triangulation into 3D by “lifting” points.
        TriangleResult3d result3d = new TriangleResult3d(result.CoveredDimension, result.IsCounterClockWise);
        // The points are raw UV, so GetCoord evaluates them with no scaled-to-raw step.
        result3d.Points = result.Points.Select(x => GetCoord(x)).ToArray();

        result3d.Normals = GetNormal(result3d.Points);
        result3d.Indices = result.Indices;

        result3d.CheckConvexTriangles(this);
        
        
        
        return result3d;
    }
   
    public virtual Vector2d FeaMeshPointToScaledCoord(Vector2d pnt)
    {
        return default;
    }
    
    
    public virtual Vector2d GetFeaMeshPointFromScaledCoord(Vector2d uvcoord)
    {
        return default;
    }

    /// <summary>
    /// Returns true for any triangle and tolerance.
    /// </summary>
    public bool isrequiresplit(ITriangle triangle, double dsc)
    {
        return true;
    }
    
    
    /// <summary>
    /// Steps along the normal by the quadric distance until the move is under 1E-12 or stops
    /// shrinking. A NaN step
    /// falls back to the input point. The result is snapped onto the surface through a UV round
    /// trip.
    /// </summary>
    public Vector3d ProjectPoint(Vector3d coord)
    {
        Vector3d projection = coord;
        Vector3d newprojection;
        // Starting at double.MaxValue lets the first step pass the growth check whatever its size.
        double prevgdv = double.MaxValue;

        while (true)
        {
            // The quadric distance scales the unit normal, and subtracting the product moves the
            // point that far against the normal.
            var val= QuadricData.DistanceOnNormalLine(projection);
            var nm=GetNormal(projection);
            var dsc=nm*val;
            newprojection= projection - dsc;

            // gdv is the step length. Example: steps of 0.1, 0.01 and 1E-13 stop at the third,
            // keeping the point after it. Steps of 0.1 then 0.2 stop at the second and keep the
            // point from before it.
            var gdv = (newprojection - projection).Length;

            if (gdv<1E-12)
            {
                break;
            }

            // patlamalara karşı kontrol ediliyor.
            if (double.IsNaN(gdv))
            {
                newprojection = coord;
                break;
            }

            // Each accepted step must be strictly shorter than the one before it, which keeps the
            // loop finite.
            if (gdv >= prevgdv)
            {
                newprojection = projection;
                break;
            }

            prevgdv = gdv;
            projection = newprojection;
        }

        var uv= GetCoordUv(newprojection);
        
        var truprojection= GetCoord(uv);

        return truprojection;
    }



    /// <summary>
    /// Runs four passes, sorting by ascending U, ascending V, descending U and descending V. Each
    /// pass takes the run of points tied with the first within 1E-12 and finds the smallest V (for
    /// U sorts) or U (for V sorts) in that run. It writes that pair onto the run's last point.
    /// Example: [(0,0.2),(0,0.5),(0.3,0.1)] sorted by U ties the first two, and (0,0.5) becomes
    /// (0,0.2). An empty array throws at the first index.
    /// </summary>
    public  void control2duvponts(Vector2d[] allarry, bool isclosed)
    {
         allarry = allarry.OrderBy(x => x.Xvalue).ToArray();

          var us = allarry[0].Xvalue;
          var vs = allarry[0].Yvalue;

          int i = 0;
          for (i = 0; i < allarry.Length; i++)
          {
              var current = allarry[i];
              if (Math.Abs(current.Xvalue - us) > 1E-12)
              {
                  break;
              }

              if (Math.Abs(current.Xvalue - us) <= 1E-12)
              {
                  if (vs > current.Yvalue)
                  {
                      vs = allarry[i].Yvalue;
                  }
              }
          }

          // If every point ties, the loop runs to the end and i-1 is the last point.
          var p = allarry[i - 1];
          p.Xvalue = us;
          p.Yvalue = vs;
          allarry[i - 1] = p;

          allarry = allarry.OrderBy(x => x.Yvalue).ToArray();
      
          var us0 = allarry[0].Xvalue;
          var vs0 = allarry[0].Yvalue;
      
          for (i = 0; i < allarry.Length; i++)
          {
              var current = allarry[i];
              if (Math.Abs(current.Yvalue - vs0) > 1E-12)
              {
                  break;
              }

              if (Math.Abs(current.Yvalue - vs0) <= 1E-12)
              {
                  if (us0 > current.Xvalue)
                  {
                      us0 = allarry[i].Xvalue;
                  }
              }
          }
                var p1 = allarry[i - 1];
                p1.Xvalue = us0;
                p1.Yvalue = vs0;
                allarry[i - 1] = p1;
      
          // Descending U, but the top run still keeps its smallest V, as in the first pass.
          allarry = allarry.OrderByDescending(x => x.Xvalue).ToArray();
      
          var us02 = allarry[0].Xvalue;
          var vs02 = allarry[0].Yvalue;
      
          for (i = 0; i < allarry.Length; i++)
          {
              var current = allarry[i];
              if (Math.Abs(current.Xvalue - us02) > 1E-12)
              {
                  break;
              }

              if (Math.Abs(current.Xvalue - us02) <= 1E-12)
              {
                  if (vs02 > current.Yvalue)
                  {
                      vs02 = allarry[i].Yvalue;
                  }
              }
          }
            var p2 = allarry[i - 1];

                     p2.Xvalue = us02;
                     p2.Yvalue = vs02;
                     
                     allarry[i - 1] = p2;
          
          // Sonraki işleme
            allarry = allarry.OrderByDescending(x => x.Yvalue).ToArray();
      
          // Descending V; the top run keeps its smallest U.
          var us04 = allarry[0].Xvalue;
          var vs04 = allarry[0].Yvalue;
      
          for (i = 0; i < allarry.Length; i++)
          {
              var current = allarry[i];
              if (Math.Abs(current.Yvalue - vs04) > 1E-12)
              {
                  break;
              }

              if (Math.Abs(current.Yvalue - vs04) <= 1E-12)
              {
                  if (us04 > current.Xvalue)
                  {
                      us04 = allarry[i].Xvalue;
                  }
              }
          }
                var p02 = allarry[i - 1];
                p02.Xvalue = us04;
                 p02.Yvalue = vs04;
                allarry[i - 1] = p02;
          
        
        // The base GetBound returns null, so the clamp below runs only for closed input on
        // surfaces that override it.
        var boundary= GetBound();
        
         if (boundary is null==false && isclosed==true)
         {
             for (int j = 0; j < allarry.Length; j++)
             {
                 var val = allarry[j];
                 
                 // For each point with U above a finite Umax, U is set to Umax for that point and
                 // the points after it in descending-V order, up to and including the first whose
                 // original U is not within 1E-12 of Umax.
                 if (val.Xvalue>boundary.Umax && boundary.IsUInfinity==false)
                 {
                     int idx = 0;
                     for ( idx= j; idx < allarry.Length; idx++)
                     {
                         var nextval = allarry[idx];
                
           
                         var p02x = allarry[idx];
                         p02x.Xvalue = boundary.Umax;
                         allarry[idx] = p02x;
                         
                         if (idx!=j)
                         {
                             if (Math.Abs(nextval.Xvalue-boundary.Umax)>1E-12)
                             {
                                 break;
                             }
                         }
                     }
                 }
             }
         }
    }

    /// <summary>
    /// Sets U to us for indexes startidx up to endidx-1, skipping points whose U is within 1E-12 of
    /// umax; vs is not read.
    /// </summary>
    private void updatefcs(Vector2d[] allarry, int startidx, int endidx, double us, double vs, double umax)
    {
        for (int s = startidx; s < endidx; s++)
        {
            var vp = allarry[s];
            var p2x = allarry[s];
                    
            if (Math.Abs(vp.Xvalue - umax) < 1E-12)
            {
                continue;
            }
                    
            p2x.Xvalue = us;
            allarry[s] = p2x;
        }
    }
    
    
    /// <summary>
    /// Same range and skip rule as updatefcs, but writes vs into V; us is not read.
    /// </summary>
    private void updatefcsv(Vector2d[] allarry, int startidx, int endidx, double us, double vs, double umax)
    {
        for (int s = startidx; s < endidx; s++)
        {
            var vp = allarry[s];
            var p2x = allarry[s];
                    
            if (Math.Abs(vp.Xvalue - umax) < 1E-12)
            {
                continue;
            }
                    
            p2x.Yvalue = vs;
            allarry[s] = p2x;
        }
    }

    /// <summary>
    /// Returns null; no copy is made.
    /// </summary>
    public SurfaceBase CreateCopy()
    {
        return null;
    }
    
    /// <summary>
    /// Reads true whatever is assigned, because the setter discards its value.
    /// </summary>
    public bool IsUClosed {  get { return true; } set { } }
    
    /// <summary>
    /// Same as IsUClosed, for the V direction.
    /// </summary>
    public bool IsVClosed {  get { return true; } set { } }
    
   public virtual void Expand(double value)
   {
       
   }

   /// <summary>
   /// The base version returns null, which turns off the boundary clamp in control2duvponts.
   /// </summary>
   public virtual SurfaceBound GetBound()
   {
       return null;
   }

   protected SurfaceBase() : base()
   {
   }
}

/// <summary>
/// UV parameter limits as returned by GetBound; control2duvponts reads Umax and IsUInfinity.
/// </summary>
public class SurfaceBound
{
    public double Umin;
    public double Umax;

    public double Vmin;
    public double Vmax;

    /// <summary>
    /// When true, control2duvponts does not clamp U to Umax.
    /// </summary>
    public bool IsUInfinity=false;
    public bool IsVInfinity=false;

    public double UScaler;
    public double VScaler;
}

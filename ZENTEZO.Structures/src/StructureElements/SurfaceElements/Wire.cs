/*
 * Represents a closed chain of Edges. A wire can be built from edges, which are then given this
 * wire as their parent, or from points, which are joined by EdgeLine segments with the last point
 * linked back to the first after near-duplicates are removed. Geometry such as points, plane,
 * area, midpoint and mesh corner points is read from each edge's start location or edge points.
 * Node creation, alignment, transforms and constraint elimination are passed on to every edge in
 * order.
 */
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using CoreApi.AutoSaving;
using ZENTEZO.Structures;
using System;
using System.Collections.Generic;
using System.Linq;
using Edge = ZENTEZO.Structures.StructureElements.SurfaceElements.Edges.Edge;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    /// <summary>
    /// Edge ile oluşturulmuş kapalı çizgileri temsil eder.
    /// </summary>
    public partial class Wire : AutoSavable
    {
        public Wire(params Edge[] edges)
        {
            // A null array gives a wire with no edges.
            if (edges == null)
                edges = new Edge[0];
            this.edges = edges.ToList();
            foreach (var item in edges)
            {
                item.parent = this;
            }

            guid = new Guid();
        }

        #region Create
        public Curves3dBase[] CreateBoundCurves()
        {
            // Produces one curve per edge, in edge order.
            Curves3dBase[] curves3ds = new Curves3dBase[edges.Count];
            for (int i = 0; i < edges.Count; i++)
            {
                curves3ds[i] = edges[i].CreateCurve();
            }
            return curves3ds;
        }
        #endregion

        public void ClearNearestPoints(double minlength = 0.001)
        {
            // Wires with fewer than three edges are left unchanged.
            if (edges.Count < 3)
            {
                return;
            }
            // ClearNearstPoints returns one flag per edge, and only the edges flagged true are
            // kept, in their original order.
            bool[] x = ClearNearstPoints(minlength, new bool[edges.Count], edges.ToArray(), 0);



            List<Edge> retacs = new List<Edge>();
            for (int i = 0; i < edges.Count; i++)
            {
                if (x[i])
                {
                    retacs.Add(edges[i]);
                }
            }

            this.edges = retacs;


        }



        public Vector3d[][] simplifypolygons(Vector3d[] points)
        {

            return null;
        }



        #region surface

        /// <summary>
        /// Fiziksel alanı verir.
        /// </summary>
        /// <returns></returns>
        public double GetArea()
        {
            // The area is computed from edge start points moved into the wire's own plane frame.
            PlaneD p = CalculatePlane();
            // gr picks the branch from the signs and sizes of the normal components; both take the
            // points into the wire's own plane frame, whose X,Y pair feeds the area formula.
            bool gr = (p.Normal.X <= 0 && (p.Normal.Y * p.Normal.Y <= p.Normal.Z * p.Normal.Z)
                || (p.Normal.Y <= 0 && p.Normal.Z * p.Normal.Z >= p.Normal.X * p.Normal.X) || (p.Normal.Z <= 0 && p.Normal.X * p.Normal.X >= p.Normal.Y * p.Normal.Y));

            Vector3d[] nodes = GetPoints();
            ModelCore.CalculateEdges2d(this, out var origin, out var v1, out var v2);
            Vector3d[] localnodes = new Vector3d[nodes.Length];
            if (gr)
                for (int i = 0; i < nodes.Length; i++)
                {
                    localnodes[i] = ModelCore.TranslateToGlobalPlaneForSnapPlaneObjects(origin, v1, v2, new[] { nodes[i] })[0];
                    localnodes[i] = new Vector3d(localnodes[i].X, localnodes[i].Y, 0); ;
                }
            else
                for (int i = 0; i < nodes.Length; i++)
                {
                    localnodes[i] = ModelCore.TranslateToGlobalPlaneForSnapPlaneObjects(origin, v1, v2, new[] { nodes[i] })[0];
                    localnodes[i] = new Vector3d(localnodes[i].X, localnodes[i].Y, 0);
                }
            nodes = localnodes;
            double retvalue = 0;
            // Shoelace sum over consecutive start points, the last joined back to the first; the
            // absolute value makes the result independent of winding direction.
            for (int i = 0; i < nodes.Length; i++)
            {
                // For the square (0,0), (2,0), (2,2), (0,2) the terms are 0, 4, 4 and 0, so the
                // sum is 8 and the area is 4.
                int k = (i + 1) % nodes.Length;
                retvalue = retvalue + (nodes[i].X * nodes[k].Y) - (nodes[k].X * nodes[i].Y);
            }

            return Math.Abs(retvalue / 2);
        }


        /// <summary>
        /// Düzlemsel alanı verir.
        /// </summary>
        /// <returns></returns>
        public PlaneD CalculatePlane()
        {
            // Uses the plane through the first three start points and checks every later point
            // against it. Fewer than three points, or any point more than 0.05 off the plane,
            // gives the default plane. With four points and the fourth 0.1 away, the result is the
            // default.
            var points = GetPoints();
            if (points.Length < 3)
            {
                return default;
            }

            var basee = new PlaneD(points[0], points[1], points[2]);
            for (int i = 2; i < points.Length - 1; i++)
            {
                var newpoint = points[i + 1];

                var dis = basee.ClosestPointTo(newpoint).DistanceTo(newpoint);

                if (dis > 0.05)
                {
                    return default;
                }
            }
            return basee;
        }
        /// <summary>
        /// Verilmiş çizgiyi global alanında düzlemsel noktalarını hesaplar.
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        public Vector2d[] CalculatePlane(out Vector3d origin, out Vector3d v1, out Vector3d v2)
        {
            // Each edge's start and end are moved into the frame from CalculateEdges2d, but only
            // the moved start is kept. That gives one 2D point per edge, read from its local X and
            // Y.
            List<Vector3d> fp1 = new List<Vector3d>();

            ModelCore.CalculateEdges2d(this, out var originbound, out var v1bound, out var v2bound);

            foreach (var edge in edges)
            {
                var p = new Vector3d[] { edge.StartLocation, edge.EndLocation };
                var p1 = ModelCore.TranslateToGlobalPlaneForSnapPlaneObjects(originbound, v1bound, v2bound, p);

                fp1.Add(p1[0]);
            }
            var des = new Vector2d[fp1.Count];
            for (int i = 0; i < des.Length; i++)
            {
                des[i] = new Vector2d(fp1[i].X, fp1[i].Y);
            }
            origin = originbound;
            v1 = v1bound;
            v2 = v2bound;

            return des;

        }

        /// <summary>
        /// Verilmiş düzleme hizalama yapar.
        /// </summary>
        /// <param name="plane"></param>
        public void Aling(PlaneD plane)
        {
            // Each edge aligns itself to the plane.
            foreach (var item in edges)
            {
                item.Aling(plane);
            }
        }


        /// <summary>
        /// Has no effect, although Regenerate calls it after creating the nodes.
        /// </summary>
        public void MeshEdges(SurfaceElement stel)
        {
        }

        /// <summary>
        /// Kısıtların çalışması için tüm edgelere sıra gelince bunu çalıştırır.
        /// </summary>
        public void EliminateEdgeOnConstaint()
        {
            foreach (var item in edges)
            {
                item.EliminateEdgeOnConstaint();

            }
        }
        #endregion

        /// <summary>
        /// Çizgiye ait bütün node bilgilerini verir.
        /// </summary>
        /// <returns></returns>
        public NodeSt[] GetWireNodes()
        {
            // Returns two entries per edge, start then end, so a node shared by consecutive edges
            // appears twice.
            List<NodeSt> ret = new List<NodeSt>();
            foreach (var item in edges)
            {
                ret.Add(item.startnode);
                ret.Add(item.endnode);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Çizginin orta noktasını hesaplar.
        /// </summary>
        /// <returns></returns>
        public Vector3d CalculateMidPoint()
        {
            // Averages the start points: (0,0,0), (2,0,0), (2,2,0) and (0,2,0) give (1,1,0).
            Vector3d[] pts = GetPoints();
            Vector3d mid = new Vector3d();
            for (int i = 0; i < pts.Length; i++)
            {
                mid = mid + pts[i];
            }
            mid = mid / pts.Length;

            return mid;
        }

        /// <summary>
        /// After duplicates are removed, the first point is appended again so the wire closes.
        /// Three points give three EdgeLine edges, the last one running from the third point back
        /// to the first. An empty input gives no edges. Unlike the edge constructor, this one sets
        /// no parent on the edges.
        /// </summary>
        public Wire(params Vector3d[] points)
        {
            var p1 = RemoveSamePoints(points);
            Vector3d[] newpoints = new Vector3d[p1.Length + 1];
            Array.Copy(p1, newpoints, p1.Length);
            newpoints[p1.Length] = (newpoints[0]);
            edges = Enumerable.Range(0, newpoints.Length - 1).Select(i => (Edge)new EdgeLine(newpoints[i], newpoints[i + 1])).ToList();
            guid = new Guid();
        }



        /// <summary>
        /// A point within 0.001 of an earlier kept point is removed, and k-- re-reads the slot
        /// after RemoveAt. Because k stops one before the end, the final point is never removed.
        /// For (0,0,0), (0.0005,0,0), (1,0,0), (1,1,0), the second point is dropped and three
        /// remain.
        /// </summary>
        private Vector3d[] RemoveSamePoints(Vector3d[] sources)
        {
            List<Vector3d> ret = sources.ToList();
            for (int i = 0; i < ret.Count - 2; i++)
            {
                for (int k = i + 1; k < ret.Count - 1; k++)
                {
                    var dis = ret[k].DistanceTo(ret[i]);
                    if (dis < 0.001)
                    {
                        ret.RemoveAt(k);
                        k--;
                    }
                }
            }
            return ret.ToArray();
        }


        /// <summary>
        /// Node yoksa yenisini yaratır.
        /// </summary>
        /// <param name="isnewnodecreate"></param>
        /// <param name="parentelement"></param>
        public void CreateEdgeStartAndNode(bool isnewnodecreate, StructureElement parentelement)
        {
            // Each edge creates or reuses its nodes in wire order, with parentelement recorded as
            // the owner.
            for (int i = 0; i < edges.Count; i++)
            {
                edges[i].CreateEdgeStartAndNode(isnewnodecreate, parentelement);
            }
        }

        /// <summary>
        /// Tüm edge mesh aralıklarını içerecek şekilde çizgi pointlerini verir.
        /// </summary>
        /// <returns></returns>
        public Vector3d[] GetEdgeCornerPoints()
        {
            // The last point of each edge is skipped because it repeats the next edge's start.
            // Four edges with three points each give 12 - 4 = 8 points. An edge that yields a
            // single point, such as an EdgePoint, adds nothing, and a wire with no edges returns
            // default.
            if (edges.Count == 0)
                return default;
            Vector3d[] ret = new Vector3d[edges.Sum(t => t.GetEdgePoints().Length) - edges.Count];
            int ind = 0;
            for (int i = 0; i < edges.Count; i++)
            {
                var edg = edges[i].GetEdgePoints();
                Array.Copy(edg, 0, ret, ind, edg.Length - 1);
                ind += (edg.Length - 1);
            }

            return ret;
        }

        /// <summary>
        /// Bütün noktaları döndürür.
        /// </summary>
        /// <returns></returns>
        public Vector3d[] GetPoints()
        {
            // A null edge list is replaced by an empty one, so the result is an empty array rather
            // than an exception.
            List<Vector3d> retvec = new List<Vector3d>();
            if (edges == null)
            {
                edges = new List<Edge>();
            }

            for (int i = 0; i < edges.Count; i++)
            {
                retvec.Add(edges[i].StartLocation);
            }

            return retvec.ToArray();
        }

        /// <summary>
        /// Noktaları yukarıdaki plane'a göre transfrom eder.
        /// </summary>
        /// <param name="transform"></param>
        /// <returns></returns>
        public Vector3d[] GetPoints(Vector3d transform)
        {
            List<Vector3d> retvec = new List<Vector3d>();
            if (edges == null)
            {
                edges = new List<Edge>();
            }
            for (int i = 0; i < edges.Count; i++)
            {
                retvec.Add(edges[i].StartLocation);
            }

            // Each start point is passed through Offset with the given vector.
            return retvec.Select(t => t.Offset(transform)).ToArray();
        }

        /// <summary>
        /// Verilen step length aralığında yeni bir liste oluşturur.
        /// </summary>
        /// <param name="steplength"></param>
        /// <returns></returns>
        public Vector3d[] GetPoints(double steplength)
        {
            // The first point is always kept. A later point is kept only when it is more than
            // steplength away from the last kept point, not from its neighbour on the edge. With a
            // step of 1, the points 0, 0.5, 1.2, 1.8 and 2.5 along a line keep 0, 1.2 and 2.5.
            List<Vector3d> retvec = new List<Vector3d>();
            for (int i = 0; i < edges.Count; i++)
            {
                var spoints = edges[i].GetEdgePoints();
                for (int k = 0; k < spoints.Length; k++)
                {
                    if (retvec.Count == 0)

                    {
                        retvec.Add(spoints[k]);
                        continue;
                    }
                    if (spoints[k].DistanceTo(retvec.Last()) > steplength)
                    {
                        retvec.Add(spoints[k]);
                    }
                }
            }

            return retvec.ToArray();
        }

        #region intersection
      
        #endregion

        #region copying
        /// <summary>
        /// Yeni bir kopya yaratır. Edge bilgisindede yazılan tüm property leri alır.
        /// </summary>
        /// <returns></returns>
        internal Wire CreateCopy()
        {
            // Each edge makes its own copy, and the new Wire becomes the parent of the copies.
            Edge[] newedges = new Edge[edges.Count];
            for (int i = 0; i < edges.Count; i++)
            {
                newedges[i] = edges[i].CreateCopy();
            }
            return new Wire(newedges);
        }

        public void TransForm(CopyData data)
        {
            // Each edge applies the transform itself. A point edge also resets its node results
            // and regions.
            foreach (var item in edges)
            {
                item.TransForm(data);
            }
        }
        #endregion

        public Vector3f[] GetPointsF()
        {
            var pointc = GetPoints();
            var vertexs = new Vector3f[pointc.Length];

            for (int i = 0; i < pointc.Length; i++)
            {
                // Each start point is cast to float precision one by one.
                vertexs[i] = (Vector3f)pointc[i];
            }
            return vertexs;
        }


        public Vector3f[] GetPointsF(Vector3f transform)
        {
            var pointc = GetPoints();
            var vertexs = new Vector3f[pointc.Length];

            for (int i = 0; i < pointc.Length; i++)
            {
                // The offset is added after the cast, so it is applied in float precision.
                vertexs[i] = (Vector3f)pointc[i] + transform;
            }
            return vertexs;
        }
    }

}

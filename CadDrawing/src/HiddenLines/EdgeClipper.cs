/*
 * Works out which pieces of each projected model edge are visible, hidden by another part, or
 * hidden by the edge's own part. EdgeH keeps an edge's view ends (p1, p2) and model ends (p1real,
 * p2real). AssingVisibleHidden asks a ControlRegionManager of FaceInfo for faces near the edge on
 * the screen, cuts the edge where it crosses their triangles' sides or planes, and tests each
 * piece's middle point against those triangles. CreateLines then merges runs of equal pieces into
 * Edge objects, and savelineresult appends them to the shared EdgeResultsGroup, in that order. A
 * FaceInfo must have UpdatePlaneInfo or Project run before it is tested, since its view points,
 * bounds and plane come from there.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using CadDrawing.EdgeResults;
using Edge = CadDrawing.EdgeResults.Edge;
using CadDrawing.Regions;
using System.Runtime.CompilerServices;

namespace CadDrawing.HiddenLines
{
    public class EdgeH : IRegionbject
    {
        public Type[] HiddenLineExceptType = null;
        public Type[] HiddenLineTestType = null;

        /// <summary>
        /// Screen and depth bounds of the view ends, set by setuppoint; the region index and the
        /// face overlap test read them.
        /// </summary>
        public double maxx, minx, maxy, miny,maxz,minz;
        /// <summary>
        /// The faces meeting at this edge: Face2 stays null for an edge on one face only, and both
        /// stay null for an edge built from a solid's own edge list.
        /// </summary>
        public FaceInfo Face1, Face2;
        public object edgeparentmanuel = null;
        /// <summary>
        /// A value set in edgeparentmanuel takes the place of the solid's parent object.
        /// </summary>
        public object EdgeParent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return edgeparentmanuel ?? ParentHiddenSolid?.ParentObject; }
        }
        public HiddenSolid ParentHiddenSolid = null;

        public PlaneD? Plane1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Face1?.Plane; }
        }
        public PlaneD? Plane2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Face2?.Plane; }
        }
        /// <summary>
        /// Length of the edge on the screen, ignoring depth.
        /// </summary>
        public double LengthProjected;
        public EdgeResultsGroup Result;
        /// <summary>
        /// Guards splitparams in AddSplitParam.
        /// </summary>
        object lockobject = new object();
        /// <summary>
        /// True when the edge is seen end-on, that is, its screen length is below depthtolerance.
        /// </summary>
        public bool ispertenculartoscreen = false;

        /// <summary>
        /// One entry per piece between neighbouring splitparams, filled by AssingVisibleHidden;
        /// empty for an end-on edge.
        /// </summary>
        internal LineType[] segmentvisible;
        List<Edge> lines = null;
        /// <summary>
        /// Projected (view) and real end points, and the split points along the edge as
        /// parameters from 0 (p1) to 1 (p2).
        /// </summary>
        public Vector3d p1, p2, p1real, p2real;
        /// <summary>
        /// Until CreateSplitLines runs this holds only inner parameters in any order. After that it
        /// holds them sorted, starting at 0 and ending at 1.
        /// </summary>
        List<double> splitparams = new List<double>();
        /// <summary>
        /// Depth differences below this count as the same depth (touching faces do not hide).
        /// </summary>
        internal static double depthtolerance = 1e-5;


        /// <summary>
        /// The region index reads the screen bounds through these members.
        /// </summary>
        double IRegionbject.minx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return minx;
            }
        }
        double IRegionbject.miny
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return miny;
            }
        }
        double IRegionbject.maxx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return maxx;
            }
        }
        double IRegionbject.maxy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return maxy;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
         public EdgeH()
        {
          
        }

        
        
        
        
        /// <summary>
        /// p1 and p2 must already be in view coordinates, since setuppoint takes the bounds and
        /// end-on flag from them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
         public EdgeH(Vector3d p1, Vector3d p2,Vector3d p1real, Vector3d p2real, EdgeResultsGroup result)
        {
            this.p1 = p1;
            this.p2 = p2;
            this.p1real = p1real;
            this.p2real = p2real;
            this.Result = result;
            setuppoint();
        }
        
        
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSurfeceInnerEdge()
        {
            // An edge between two faces of one plane (a polygon split into faces) is not drawn.
            if (Face1 == null || Face2 == null)
                return false;
            var n1 = Face1.Plane.Normal;
            var n2 = Face2.Plane.Normal;
            // Unit normals facing the same way give a dot product near 1. Faces with opposite
            // normals (dot -1) are kept as a real edge.
            return n1.Dot(n2) > 1 - 1e-9;
        }
        
        
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setuppoint()
        {
            minx = System.Math.Min(p1.x, p2.x); maxx = System.Math.Max(p1.x, p2.x);
            miny = System.Math.Min(p1.y, p2.y); maxy = System.Math.Max(p1.y, p2.y);
            minz = System.Math.Min(p1.z, p2.z); maxz = System.Math.Max(p1.z, p2.z);
            LengthProjected = new Vector2d(p2.x - p1.x, p2.y - p1.y).Length;
            // Example: ends (1, 1, 0) and (1, 1, 5) have a screen length of 0, so the edge is
            // end-on.
            ispertenculartoscreen = LengthProjected < depthtolerance;
        }

        /// <summary>
        /// The split point is projected onto the model segment to get its parameter. Only
        /// realsplitpoints is used. Example: p1real (0,0,0), p2real (10,0,0) and split (2.5,1,0)
        /// give t = 25 / 100 = 0.25. A zero-length segment gives 0, which AddSplitParam drops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSplitPoints(Vector3d splitpoints, Vector3d realsplitpoints)
        {
            var d = p2real - p1real;
            AddSplitParam(d.LengthSquared == 0 ? 0 : (realsplitpoints - p1real).Dot(d) / d.LengthSquared);
        }

        void AddSplitParam(double t)
        {
            // Only parameters strictly inside the edge, by a 1e-9 margin, are kept; the ends and
            // values beyond them are dropped.
            if (t > 1e-9 && t < 1 - 1e-9)
                lock (lockobject)
                    splitparams.Add(t);
        }

        /// <summary>
        /// Interpolates the view ends; CreateLines applies the same t to the model ends.
        /// </summary>
        Vector3d PointAt(double t) => p1 + (p2 - p1) * t;

        /// <summary>
        /// Sorts the parameters, drops any within 1e-9 of the last one kept, and sets 0 and 1
        /// exactly at the ends. Example: {0.5, 0.2, 0.2000000001} becomes [0, 0.2, 0.5, 1], giving
        /// three pieces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateSplitLines()
        {
            splitparams.Sort();
            var list = new List<double> { 0 };
            foreach (var t in splitparams)
                if (t - list[list.Count - 1] > 1e-9)
                    list.Add(t);
            // A last inner value within 1e-9 of 1 is removed so that the end is exactly 1. The
            // list always keeps at least the 0.
            if (1 - list[list.Count - 1] <= 1e-9)
                list.RemoveAt(list.Count - 1);
            list.Add(1);
            splitparams = list;
            segmentvisible = new LineType[list.Count - 1];
        }

        /// <summary>
        /// Solves p1 + t*d = other.p1 + u*e on the screen, using 2D cross products. u must fall on
        /// the other edge. t is filtered by AddSplitParam. Parallel pairs (|den| &lt; 1e-15) are
        /// skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SplitEdge(EdgeH[] infos)
        {
            // Splits this edge where the other edges cross it on the screen.
            foreach (var other in infos)
            {
                if (other == this || other.ispertenculartoscreen)
                    continue;
                double dx = p2.x - p1.x, dy = p2.y - p1.y, ex = other.p2.x - other.p1.x, ey = other.p2.y - other.p1.y;
                double den = dx * ey - dy * ex;
                if (System.Math.Abs(den) < 1e-15)
                    continue;
                double t = ((other.p1.x - p1.x) * ey - (other.p1.y - p1.y) * ex) / den;
                double u = ((other.p1.x - p1.x) * dy - (other.p1.y - p1.y) * dx) / den;
                if (u >= 0 && u <= 1)
                    AddSplitParam(t);
            }
        }
        /// <summary>
        /// e, df and fg are the weights of p1, p2 and p3. Example: triangle (0,0), (1,0), (0,1) and
        /// point (0.25, 0.25) give det = 1, e = 0.5, df = 0.25 and fg = 0.25. A degenerate triangle
        /// returns false with the weights left at MaxValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
       internal static bool TriangleIntersectTest(ref Vector3d p1, ref Vector3d p2, ref Vector3d p3, ref Vector3d p0, double px, double py,out Vector3d sp, out double e, out double df, out double fg)
        {

            // Barycentric coordinates of (px, py) in the screen triangle p1 p2 p3; sp is the triangle's
            // point there, with its depth. p0 is the point tested (its depth is not used here).
            sp = Vector3d.Zero;
            e = double.MaxValue;
            df = double.MaxValue;
            fg = double.MaxValue;
            double det = (p2.y - p3.y) * (p1.x - p3.x) + (p3.x - p2.x) * (p1.y - p3.y);
            if (System.Math.Abs(det) < 1e-18)
                return false;
            e = ((p2.y - p3.y) * (px - p3.x) + (p3.x - p2.x) * (py - p3.y)) / det;
            df = ((p3.y - p1.y) * (px - p3.x) + (p1.x - p3.x) * (py - p3.y)) / det;
            fg = 1 - e - df;
            sp = p1 * e + p2 * df + p3 * fg;
            const double tol = -1e-9;
            // The small negative tolerance counts points on a side or corner as inside.
            return e >= tol && df >= tol && fg >= tol;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void savelineresult()
        {
            // Does nothing before CreateLines has run or when the edge has no group.
            if (lines == null || Result == null)
                return;
            // Edges of one group may be saved from several threads, so the group's list is locked.
            lock (Result)
                Result.Results.AddRange(lines);
        }
        
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssingVisibleHidden(ControlRegionManager<FaceInfo> manager)
        {
            // An end-on edge gets no pieces, so CreateLines emits nothing for it.
            if (ispertenculartoscreen)
            {
                segmentvisible = new LineType[0];
                return;
            }
            // A face can sit in several regions, so the set keeps each face once. A face is a
            // candidate when it is not one of the edge's own faces and is not edge-on. It must
            // also be active, or list the edge parent's type, and reach nearer than the edge's
            // farthest end, since the code takes smaller z as nearer. Its screen box must overlap
            // the edge's.
            var candidates = new HashSet<FaceInfo>();
            foreach (var region in manager.FindRegion(new Vector2d(p1.x, p1.y), new Vector2d(p2.x, p2.y)))
                if (region.RegionObjects != null)
                    foreach (var face in region.RegionObjects)
                        if (face != Face1 && face != Face2 && !face.IsScreenNormalFace
                            && (face.IsActive || (face.HiddenLineTestFor != null && EdgeParent != null && System.Array.IndexOf(face.HiddenLineTestFor, EdgeParent.GetType()) >= 0)) && face.minz < maxz - depthtolerance
                            && face.maxx >= minx && face.minx <= maxx && face.maxy >= miny && face.miny <= maxy)
                            candidates.Add(face);
            // The edge is split where it enters or leaves a face's triangles, or passes through one.
            foreach (var face in candidates)
                for (int i = 0; i < face.TriangleIndex.Length; i += 3)
                    AddTriangleSplits(face.ProjectedPoints[face.TriangleIndex[i]], face.ProjectedPoints[face.TriangleIndex[i + 1]], face.ProjectedPoints[face.TriangleIndex[i + 2]]);
            // Must run after every split is added and before the loop, since it sizes
            // segmentvisible.
            CreateSplitLines();
            // Each piece is visible, hidden or hidden by its own part, as its middle point is.
            for (int i = 0; i < segmentvisible.Length; i++)
            {
                var mid = PointAt((splitparams[i] + splitparams[i + 1]) / 2);
                // A face of another part ends the search with Hidden. A face of the edge's own
                // part only marks SelfHidden and the search goes on, so a later foreign face can
                // still make the piece Hidden.
                segmentvisible[i] = LineType.Visible;
                foreach (var face in candidates)
                {
                    if (isfacetoptest(face, mid) && PointisInFace(mid, face))
                    {
                        if (PartSelfFaceTest(face))
                            segmentvisible[i] = LineType.SelfHidden;
                        else
                        {
                            segmentvisible[i] = LineType.Hidden;
                            break;
                        }
                    }
                }
            }
        }

        void AddTriangleSplits(Vector3d a, Vector3d b, Vector3d c)
        {
            // Where the edge crosses the triangle's sides on the screen.
            foreach (var (s0, s1) in new[] { (a, b), (b, c), (c, a) })
            {
                double dx = p2.x - p1.x, dy = p2.y - p1.y, ex = s1.x - s0.x, ey = s1.y - s0.y;
                double den = dx * ey - dy * ex;
                if (System.Math.Abs(den) < 1e-18)
                    continue;
                double t = ((s0.x - p1.x) * ey - (s0.y - p1.y) * ex) / den;
                double u = ((s0.x - p1.x) * dy - (s0.y - p1.y) * dx) / den;
                // The small margin on u counts a crossing exactly at a triangle corner.
                if (u >= -1e-12 && u <= 1 + 1e-12)
                    AddSplitParam(t);
            }
            // Where the edge passes through the triangle's plane.
            var n = Vector3d.Cross(b - a, c - a);
            // These are signed distances of the ends from the triangle's infinite plane, scaled by
            // |n|. Opposite signs mean the edge passes through that plane. Example: d1 = 2 and d2
            // = -6 give t = 2 / 8 = 0.25.
            double d1 = (p1 - a).Dot(n), d2 = (p2 - a).Dot(n);
            if (d1 * d2 < 0)
                AddSplitParam(d1 / (d1 - d2));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool PartSelfFaceTest(FaceInfo e)
        {
            // The face belongs to the same solid or to the same parent object as the edge.
            return e.ParentHiddenSolid == ParentHiddenSolid || (EdgeParent != null && e.ParentObject == EdgeParent);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateLines()
        {
            // The list is rebuilt on each call; if AssingVisibleHidden never ran it stays empty.
            lines = new List<Edge>();
            if (segmentvisible == null)
                return;
            int i = 0;
            while (i < segmentvisible.Length)
            {
                // Pieces of one kind in a row make one line.
                int j = GetIndexofLine(segmentvisible, i, segmentvisible[i]);
                // Example: types [Visible, Visible, Hidden] with parameters [0, 0.3, 0.6, 1] give
                // a Visible line from 0 to 0.6 and a Hidden line from 0.6 to 1.
                double t0 = splitparams[i], t1 = splitparams[j + 1];
                lines.Add(new Edge(PointAt(t0), PointAt(t1), p1real + (p2real - p1real) * t0, p1real + (p2real - p1real) * t1, segmentvisible[i], Plane1, Plane2, EdgeParent));
                i = j + 1;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        int GetIndexofLine(LineType[] lines, int index, LineType line)
        {
            // The last index, from index on, of the run of pieces of this line type.
            while (index + 1 < lines.Length && lines[index + 1] == line)
                index++;
            return index;
        }

        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public static bool isfacetoptest(FaceInfo faceinfo, Vector3d linemidpoint)
        {
            // The face is nearer than the point somewhere in its depth range.
            return faceinfo.minz < linemidpoint.z - depthtolerance;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool PointisInFace(Vector3d e, FaceInfo g)
        {
            // The point is behind the face when a triangle of the face covers it on the screen and
            // is nearer there.
            if (!g.PointIsin(e.x, e.y))
                return false;
            // The screen box test above is a quick reject before the per-triangle test.
            var pts = g.ProjectedPoints;
            for (int i = 0; i < g.TriangleIndex.Length; i += 3)
            {
                var a = pts[g.TriangleIndex[i]]; var b = pts[g.TriangleIndex[i + 1]]; var c = pts[g.TriangleIndex[i + 2]];
                if (TriangleIntersectTest(ref a, ref b, ref c, ref e, e.x, e.y, out var sp, out _, out _, out _)
                    && sp.z < e.z - depthtolerance)
                    return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IRegionbject.IsInside(ControlRegionBase region)
        {

            // The edge belongs to a region when its screen segment touches the region's rectangle.
            return region.IsSegmentIntersect(new Vector2d(p1.x, p1.y), new Vector2d(p2.x, p2.y));
        }
    }
    public class FaceInfo : IRegionbject
    {
        public bool IsNotUseOther = false;
        /// <summary>
        /// Each three indices make one triangle into Points and ProjectedPoints.
        /// </summary>
        public int[] TriangleIndex;
        public object ParentObject = null;
        public FaceGroup FaceGroup;
        public FaceCutType FaceCutType=FaceCutType.NotUsed;
        /// <summary>
        /// Set by CalculateInfoSurface; such faces are left out of the candidates in
        /// AssingVisibleHidden.
        /// </summary>
        public bool IsScreenNormalFace;
      
        HiddenSolid SolidParent;
        /// <summary>
        /// The solid's face this is made from, its triangle points (model) and their view
        /// coordinates, and its plane in view coordinates.
        /// </summary>
        public SolidFace SolidFace;
        public Vector3d[] Points;
        public Vector3d[] ProjectedPoints;
        public PlaneD Plane;
        /// <summary>
        /// A face that is not active hides nothing; HiddenLineTestFor lists the part types it is
        /// still tested against.
        /// </summary>
        public bool IsActive = true;
        public Type[] HiddenLineTestFor;
        /// <summary>
        /// View-coordinate bounds of ProjectedPoints, set by CalculateInfoSurface.
        /// </summary>
        public double minx, maxx, miny, maxy, minz, maxz;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FaceInfo(Vector3d[] bufer, SolidFace face, HiddenSolid parent)
        {
            Points = bufer;
            SolidFace = face;
            SolidParent = parent;
            TriangleIndex = face.Triangles.Indices;
            FaceGroup = face.FaceGroup;
            FaceCutType = face.FaceCutType;
            // The face's own parent object wins; otherwise the solid's parent object is used.
            ParentObject = face.ParentObject ?? parent?.ParentObject;
        }

        /// <summary>
        /// A face made by a cut (a plane the part is cut with) rather than by the part's shape.
        /// </summary>
        public bool IsDefaultPlane => FaceCutType == FaceCutType.Cut;

        public void Project(ViewInfo info)
        {
            UpdatePlaneInfo(info);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShellCutSolid()
        {
            // A shell cut by the view's cut plane shows its cut face as a cut.
            FaceCutType = FaceCutType.Cut;
        }
        public HiddenSolid ParentHiddenSolid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SolidParent; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SolidParent = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePlaneInfo(ViewInfo info)
        {
            // ProjectedPoints must be set before CalculateInfoSurface, which derives the bounds
            // and plane from them.
            ProjectedPoints = info.ProjectNew(Points);
            CalculateInfoSurface();
        }


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        public bool IntersectTriangleRay(ref RayD ray, out double t, bool istestcull=false)
        {

            t = double.MaxValue;
            // Moller-Trumbore on each triangle of the face (model coordinates); the nearest hit wins.
            for (int i = 0; i < TriangleIndex.Length; i += 3)
            {
                Vector3d a = Points[TriangleIndex[i]], b = Points[TriangleIndex[i + 1]], c = Points[TriangleIndex[i + 2]];
                var e1 = b - a; var e2 = c - a;
                var pv = Vector3d.Cross(ray.Direction, e2);
                double det = e1.Dot(pv);
                // With istestcull set, triangles whose det is below 1e-12 are skipped, which
                // includes negative det; otherwise only near-zero det is skipped. t ends at the
                // nearest non-negative hit, or stays MaxValue when there is none.
                if (istestcull ? det < 1e-12 : System.Math.Abs(det) < 1e-12)
                    continue;
                var tv = ray.Origin - a;
                double u = tv.Dot(pv) / det;
                if (u < 0 || u > 1) continue;
                var qv = Vector3d.Cross(tv, e1);
                double v = ray.Direction.Dot(qv) / det;
                if (v < 0 || u + v > 1) continue;
                double tt = e2.Dot(qv) / det;
                if (tt >= 0 && tt < t) t = tt;
            }
            return t != double.MaxValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CalculateInfoSurface()
        {
            // With no projected points the bounds stay inverted, so no box overlap test passes for
            // this face.
            minx = miny = minz = double.MaxValue;
            maxx = maxy = maxz = double.MinValue;
            foreach (var p in ProjectedPoints)
                ExtendBounds(p);
            // The face's plane from its largest triangle, in view coordinates.
            Vector3d n = Vector3d.Zero;
            for (int i = 0; i < TriangleIndex.Length; i += 3)
            {
                var c = Vector3d.Cross(ProjectedPoints[TriangleIndex[i + 1]] - ProjectedPoints[TriangleIndex[i]], ProjectedPoints[TriangleIndex[i + 2]] - ProjectedPoints[TriangleIndex[i]]);
                if (c.LengthSquared > n.LengthSquared) n = c;
            }
            // If every triangle is degenerate, or there are none, the normal falls back to the z
            // axis.
            n = n.LengthSquared == 0 ? Vector3d.ZAxis : n.Normalize();
            // The plane passes through the first projected point.
            Plane = new PlaneD(ProjectedPoints.Length > 0 ? ProjectedPoints[0] : Vector3d.Zero, n);
            // A face seen edge-on covers nothing on the screen.
            IsScreenNormalFace = System.Math.Abs(n.z) < 1e-9;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ExtendBounds(Vector3d e)
        {
            if (e.x < minx) minx = e.x; if (e.x > maxx) maxx = e.x;
            if (e.y < miny) miny = e.y; if (e.y > maxy) maxy = e.y;
            if (e.z < minz) minz = e.z; if (e.z > maxz) maxz = e.z;
        }

        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public bool PointIsin(double x, double y)
        {
            return x >= minx && x <= maxx && y >= miny && y <= maxy;
        }
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public bool EdgeIsIn(EdgeH edge)
        {
            return edge.maxx >= minx && edge.minx <= maxx && edge.maxy >= miny && edge.miny <= maxy;
        }
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public bool IntersectFace(FaceInfo edge)
        {
            return edge.maxx >= minx && edge.minx <= maxx && edge.maxy >= miny && edge.miny <= maxy;
        }
        double IRegionbject.minx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return minx;
            }
        }
        double IRegionbject.miny
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return miny;
            }
        }
        double IRegionbject.maxx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return maxx;
            }
        }
        double IRegionbject.maxy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return maxy;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IRegionbject.IsInside(ControlRegionBase region)
        {
            // Inclusive box overlap with the region's rectangle.
            return maxx >= region.xmin && minx <= region.xmax && maxy >= region.ymin && miny <= region.ymax;
        }
    }
}

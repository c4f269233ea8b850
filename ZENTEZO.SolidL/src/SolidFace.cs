using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Poly2Tri;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.ClipperLib;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL
{
    public class SolidFace
    {
        public Wire Bound;
        public Wire[] Holes;
        /// <summary>
        /// The field has the same name and type as FaceGroup, so FaceGroup.Member resolves through
        /// the field or the type, as C# allows.
        /// </summary>
        public FaceGroup FaceGroup;
        public int GroupId;
        FaceCutType cutType;
        Triangles triangles;
        /// <summary>
        /// This value is static and not readonly, so changing it affects every face in the process,
        /// not one instance.
        /// </summary>
        internal static double IntPointScale = 1e6;
        public object ParentObject;
        Color color;
        public double Thickness;
        object tag;
        
        
        FaceStatus status;

        public FaceCutType FaceCutType { get {return cutType; } set { cutType = value; } }
        /// <summary>
        /// The face's triangles, made on first read after the face was built or changed.
        /// </summary>
        public Triangles Triangles
        {
            get
            {
                if (triangles == null)
                    CreateTriangles();
                return triangles;
            }
            set { triangles = value; }
        }

        /// <summary>
        /// The straight edges of the bound, then of each hole, each loop linked in order by NextEdge.
        /// </summary>
        public Edge[] Edges => new[] { Bound }.Concat(Holes ?? new Wire[0])
            .SelectMany(w => Edge.Chain(w.Points.Select((p, i) => new Edge(p, w.Points[(i + 1) % w.Points.Length])).ToArray())).ToArray();

        /// <summary>Unit normal of the bound, following its winding (counter-clockwise seen from it).</summary>
        public Vector3d Normal => Bound.GetAreaNormal().Normalize();
        
        /// <summary>
        /// The property shares its name with System.Drawing.Color, so Color.Red inside this class
        /// still reaches the static colour.
        /// </summary>
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }
        /// <summary>Gives the listed faces this face's tag, colour and parent.</summary>
        public void assingstags(params SolidFace[] faces)
        {
            foreach (var face in faces)
            {
                face.tag = tag;
                face.color = color;
                face.ParentObject = ParentObject;
            }
        }
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        
        #region Face Functions Methods Constructros
        /// <summary>
        /// Internal, so only code in this assembly can create a face with every field at its
        /// default.
        /// </summary>
        internal SolidFace()
        {

        }
        /// <summary>
        /// Holes stays null here, not an empty array, so code reading Holes after this constructor
        /// must allow for null.
        /// </summary>
        public SolidFace(Wire edges)
        {
            Bound = edges;
        }
        public SolidFace(Wire edges, Wire[] holes)
        {
            Bound = edges;
            Holes = holes;
        }
        /// <summary>
        /// fromP is a point behind the face (inside the solid): the face is turned to look away
        /// from it.
        /// </summary>
        public SolidFace(Wire edges, Wire[] holes, Vector3d fromP) : this(edges, holes)
        {
            if (Normal.Dot(Bound.Points[0] - fromP) < 0)
                Invert();
        }

        public bool IntersectRay(RayD ray, bool firstInter = false)
        {
            return IntersectRay(ray, out _, firstInter) != null;
        }
        /// <summary>
        /// Hit of the ray with the face's triangles: the nearest one, or any one when firstInter.
        /// With preCullFace, faces seen from behind are skipped. dist is in units of the ray
        /// direction's length; a bounded ray (mLength) hits only within its length.
        /// </summary>
        public Vector3d? IntersectRay(RayD ray, out double dist, bool firstInter, bool preCullFace = false)
        {
            dist = double.MaxValue;
            if (preCullFace && ray.Direction.Dot(Normal) >= 0)
                return null;
            var tri = Triangles;
            Vector3d? hit = null;
            for (int i = 0; i + 2 < tri.Indices.Length; i += 3)
            {
                var a = tri.Points[tri.Indices[i]];
                var b = tri.Points[tri.Indices[i + 1]];
                var c = tri.Points[tri.Indices[i + 2]];
                if (!IntersectTriangle(ray, a, b, c, out double t))
                    continue;
                if (ray.mLength > 0 && t * ray.Direction.Length > ray.mLength)
                    continue;
                if (t < dist)
                {
                    dist = t;
                    hit = ray.Origin + ray.Direction * t;
                    if (firstInter)
                        break;
                }
            }
            if (hit == null)
                dist = 0;
            return hit;
        }

        internal static bool IntersectTriangle(RayD ray, Vector3d a, Vector3d b, Vector3d c, out double t)
        {
            t = 0;
            var e1 = b - a;
            var e2 = c - a;
            var p = ray.Direction.Cross(e2);
            double det = e1.Dot(p);
            if (Math.Abs(det) < 1e-14)
                return false;
            var s = ray.Origin - a;
            double u = s.Dot(p) / det;
            if (u < 0 || u > 1)
                return false;
            var q = s.Cross(e1);
            double v = ray.Direction.Dot(q) / det;
            if (v < 0 || u + v > 1)
                return false;
            t = e2.Dot(q) / det;
            return t > 1e-12;
        }

        public bool IsIntersect(SolidFace other, double? tolerance, bool checkBbox = true)
        {
            return true;
        }
        #endregion
        /// <summary>
        /// Try Split Face
        /// </summary>
        /// <param name="TestFace"></param>
        /// <param name="intersEgdes"></param>
        public void TestSplitFace(SolidFace[] TestFace, List<Edge> intersEgdes, bool checkEdgesContol = true)
        {
          
        }

        /// <summary>
        /// The knife edges come in as a Span, so the method cannot keep them after it returns.
        /// Callers may pass a slice of a larger edge array.
        /// </summary>
        public SolidFace[] SplitFace(Span<Edge> Knife, bool checkEdgesalongVertical = true)
        {
            return null;
        }
        /// <summary>
        /// Taking a Span lets callers pass part of a wire array without copying it.
        /// </summary>
        private SolidFace[] CreateFacesFromWires(Span<Wire> Wall)
        {
            return null;
        }

        private List<List<IntPoint>> GetOutlines(Span<Wire> Wall)
        {
            return null;
        }

        private List<IntPoint> ToIntPoints(Wire wire)
        {
            return null;
        }

        private Wire ToWire(List<IntPoint> IPoints)
        {
            return null;
        }

        private SolidFace[] CreateFacesFromTree(PolyTree outs)
        {
            return null;
        }

        internal void RefreshFace()
        {
            
        }

        public FaceStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        public void Translate(Vector3d moveVector)
        {
            Bound.Translate(moveVector);
            if (Holes != null)
                foreach (var hole in Holes)
                    hole.Translate(moveVector);
            triangles = null;
        }

   
        /// <summary>Turns the face round: the bound and holes run the other way.</summary>
        public void Invert()
        {
            Bound.Invert();
            if (Holes != null)
                foreach (var hole in Holes)
                    hole.Invert();
            triangles = null;
        }


        /// <summary>
        /// Triangulates the bound with its holes in the face's plane; the triangles run
        /// counter-clockwise seen from the normal's side and every point carries the face normal.
        /// </summary>
        public void CreateTriangles()
        {
            var normal = Normal;
            var xaxis = normal.GetPerpendicular().Normalize();
            var yaxis = normal.Cross(xaxis);
            var origin = Bound.Points[0];
            var points = new List<Vector3d>();
            var index = new Dictionary<TriangulationPoint, int>();
            List<PolygonPoint> ToPolygon(Vector3d[] loop)
            {
                var result = new List<PolygonPoint>();
                foreach (var p in loop)
                {
                    var d = p - origin;
                    var pp = new PolygonPoint(d.Dot(xaxis), d.Dot(yaxis));
                    index[pp] = points.Count;
                    points.Add(p);
                    result.Add(pp);
                }
                return result;
            }
            var polygon = new Polygon(ToPolygon(Bound.Points));
            if (Holes != null && HasValidHoles(Bound.Points, Holes.Select(h => h.Points).ToArray()))
                foreach (var hole in Holes)
                    polygon.AddHole(new Polygon(ToPolygon(hole.Points)));
            P2T.Triangulate(polygon);
            var indices = new List<int>();
            foreach (var t in polygon.Triangles)
            {
                indices.Add(index[t.Points._0]);
                indices.Add(index[t.Points._1]);
                indices.Add(index[t.Points._2]);
            }
            triangles = new Triangles(points.ToArray(), points.Select(x => normal).ToArray(), indices.ToArray());
        }

        /// <summary>Holes count when each has at least three points.</summary>
        private bool HasValidHoles(Vector3d[] BasePoints, Vector3d[][] BasePointsCluster)
        {
            return BasePointsCluster.All(h => h != null && h.Length >= 3);
        }

        internal SolidFace CloneFace()
        {
            var face = (SolidFace)MemberwiseClone();
            face.Bound = Bound.CreateCopy();
            face.Holes = Holes?.Select(h => h.CreateCopy()).ToArray();
            face.triangles = null;
            return face;
        }

        /// <summary>
        /// With params, callers may list the points inline. Calling it with no points gives an
        /// empty array, not null.
        /// </summary>
        public static SolidFace CreatePolygonFace(params Vector3d[] PolygonPoints)
        {
            return new SolidFace(new Wire(PolygonPoints));
        }

        /// <summary>
        /// For coused solids
        /// </summary>
        /// <param name="PolygonPoints"></param>
        /// <param name="forceDirection"></param>
        /// <returns></returns>
        public static SolidFace CreatePolygonFaceForceNormal(Vector3d[] PolygonPoints,Vector3d forceDirection)
        {
            return CreatePolygonFace(PolygonPoints, null, forceDirection);
        }

        /// <summary>Holes run opposite to the bound, whatever way they are given.</summary>
        public static SolidFace CreatePolygonFace(Vector3d[] PolygonPoints, Vector3d[][] holes)
        {
            return CreatePolygonFace(PolygonPoints, holes, new Wire(PolygonPoints).GetAreaNormal());
        }
        /// <summary>
        /// The face is wound so its normal points along localeVector; the holes run the other way.
        /// </summary>
        public static SolidFace CreatePolygonFace(Vector3d[] PolygonPoints, Vector3d[][] holes, Vector3d localeVector)
        {
            var bound = new Wire((Vector3d[])PolygonPoints.Clone());
            if (bound.GetAreaNormal().Dot(localeVector) < 0)
                bound.Invert();
            Wire[] holeWires = null;
            if (holes != null)
            {
                holeWires = holes.Select(h => new Wire((Vector3d[])h.Clone())).ToArray();
                foreach (var hole in holeWires)
                    if (hole.GetAreaNormal().Dot(localeVector) > 0)
                        hole.Invert();
            }
            return new SolidFace(bound, holeWires);
        }
        
        /// <summary>
        /// Solid's slab constructor resolves to this overload because it passes an array plus a
        /// single Vector3d.
        /// </summary>
        public static SolidFace CreatePolygonFace(Vector3d[] PolygonPoints, Vector3d localeVector)
        {
            return CreatePolygonFace(PolygonPoints, null, localeVector);
        }

        /// <summary>
        /// The quad swept by the edge along ExtrudeDir, both moved by offsetStart; its normal is
        /// edge × ExtrudeDir.
        /// </summary>
        public static SolidFace CreateEdgeExtrudeFace(Vector3d EdgeStart, Vector3d EdgeEnd, Vector3d ExtrudeDir, Vector3d offsetStart)
        {
            var a = EdgeStart + offsetStart;
            var b = EdgeEnd + offsetStart;
            return CreatePolygonFace(a, b, b + ExtrudeDir, a + ExtrudeDir);
        }
        public static SolidFace CreateEdgeExtrudeFace(Vector3d EdgeStart, Vector3d EdgeEnd, Vector3d ExtrudeDir, double depth)
        {
            return CreateEdgeExtrudeFace(EdgeStart, EdgeEnd, ExtrudeDir.Normalize() * depth, new Vector3d());
        }
        /// <summary>
        /// Here reverse defaults to false, while Solid's extrude builders default isReverse to
        /// true. Check both when chaining these calls.
        /// </summary>
        /// <summary>
        /// One quad for each segment of the open polyline Edge, from offset to offset + depth along
        /// ExtrudeDir, all in the group fg; reverse turns them round.
        /// </summary>
        public static SolidFace[] CreateEdgeExtrudeFace(Vector3d[] Edge, Vector3d ExtrudeDir, double depth, double offset, FaceGroup fg, bool reverse = false)
        {
            var dir = ExtrudeDir.Normalize();
            var faces = new SolidFace[Edge.Length - 1];
            for (int i = 0; i < faces.Length; i++)
            {
                faces[i] = CreateEdgeExtrudeFace(Edge[i], Edge[i + 1], dir * depth, dir * offset);
                faces[i].FaceGroup = fg;
                if (reverse)
                    faces[i].Invert();
            }
            return faces;
        }
        /// <summary>The closed band of quads between the loop edge and the loop HoleEdge.</summary>
        public static SolidFace[] CreateEdgeExtrudeFace(Vector3d[] edge, Vector3d[] HoleEdge, FaceGroup fg = null, bool reverse = false)
        {
            var faces = CreateEdgeExtrudeFace(edge, HoleEdge, true, reverse);
            foreach (var face in faces)
                face.FaceGroup = fg;
            return faces;
        }
        /// <summary>
        /// Quads between the two rows of points (BasePoints[i], BasePoints[i+1], OutPoints[i+1],
        /// OutPoints[i]); IsClose adds the quad from the last points back to the first.
        /// </summary>
        public static SolidFace[] CreateEdgeExtrudeFace(Vector3d[] BasePoints, Vector3d[] OutPoints, bool IsClose, bool reverse = false)
        {
            int n = IsClose ? BasePoints.Length : BasePoints.Length - 1;
            var faces = new SolidFace[n];
            for (int i = 0; i < n; i++)
            {
                int j = (i + 1) % BasePoints.Length;
                faces[i] = CreatePolygonFace(BasePoints[i], BasePoints[j], OutPoints[j], OutPoints[i]);
                if (reverse)
                    faces[i].Invert();
            }
            return faces;
        }


        internal void SetOwner(Solid owner)
        {
            ParentObject ??= owner.ParentObject;
        }


        /// <summary>
        /// Proect Bbox to localSpace
        /// </summary>
        /// <returns></returns>
        internal RayD GetLocalRay()
        {
            return default;
        }

        #region Colculate Segment Face
        /// <summary>
        /// The side of the 2D profile PointsBaseForm swept along the path basePoints. At each path
        /// point the profile's y axis is Localform made square to the path, its x axis y × path
        /// direction, so a counter-clockwise profile gives outward faces.
        /// </summary>
        public static SolidFace[] CreateSegmentsExtrudeSideFace(Vector2d[] PointsBaseForm, Vector3d[] basePoints, Vector3d Localform, FaceType Normalization, bool isClose, bool WriteFacesType)
        {
           
            return CreateSegmentsExtrudeSideFace(CreateSections(PointsBaseForm, basePoints, Localform, 1, 1), Normalization, WriteFacesType, isClose);
        }

        /// <summary>
        /// The profile swept along the curve cut into devisionCount parts, scaled from scaleStart
        /// at its start to scaleEnd at its end; the profile's y axis follows the global Z axis
        /// (the Y axis where the curve runs along Z).
        /// </summary>
        public static SolidFace[] CreateSegmentsExtrudeSideFace(Vector2d[] PointsBaseForm, Curve SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, double scaleStart, double scaleEnd)
        {
            return CreateSegmentsExtrudeSideFace(CreateSections(PointsBaseForm, Divide(SparinePointsBaseForm, devisionCount), null, scaleStart, scaleEnd), Normalization, WriteFacesType, isClose);
        }
        /// <summary>
        /// The 3D section basePoints, placed at the curve's start, carried along the curve without
        /// turning and scaled about the curve point from scaleStart to scaleEnd.
        /// </summary>
        public static SolidFace[] CreateSegmentsExtrudeSideFace(Vector3d[] basePoints, Curve SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, double scaleStart, double scaleEnd)
        {
            return CreateSegmentsExtrudeSideFace(CarrySections(basePoints, Divide(SparinePointsBaseForm, devisionCount), scaleStart, scaleEnd), Normalization, WriteFacesType, isClose);
        }

        public static SolidFace[] CreateSegmentsExtrudeSideFace(Vector3d[] basePoints, Curves3dBase SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, double scaleStart, double scaleEnd)
        {
            return CreateSegmentsExtrudeSideFace(CarrySections(basePoints, SparinePointsBaseForm.GetMeshPoints(devisionCount + 1), scaleStart, scaleEnd), Normalization, WriteFacesType, isClose);
        }

        internal static Vector3d[] Divide(Curve curve, int devisionCount)
        {
            var points = new Vector3d[devisionCount + 1];
            for (int i = 0; i <= devisionCount; i++)
                points[i] = curve.PointAtNormalized((double)i / devisionCount);
            return points;
        }

        internal static Vector3d[][] CreateSections(Vector2d[] profile, Vector3d[] path, Vector3d? localform, double scaleStart, double scaleEnd)
        {
            var sections = new Vector3d[path.Length][];
            for (int k = 0; k < path.Length; k++)
            {
                var t = (path[Math.Min(k + 1, path.Length - 1)] - path[Math.Max(k - 1, 0)]).Normalize();
                var up = localform ?? (Math.Abs(t.z) > 0.999 ? Vector3d.YAxis : Vector3d.ZAxis);
                var y = (up - t * up.Dot(t)).Normalize();
                var x = y.Cross(t);
                double scale = path.Length == 1 ? scaleStart : scaleStart + (scaleEnd - scaleStart) * k / (path.Length - 1);
                sections[k] = profile.Select(p => path[k] + x * (p.x * scale) + y * (p.y * scale)).ToArray();
            }
            return sections;
        }

        internal static Vector3d[][] CarrySections(Vector3d[] section, Vector3d[] path, double scaleStart, double scaleEnd)
        {
            var sections = new Vector3d[path.Length][];
            for (int k = 0; k < path.Length; k++)
            {
                double scale = path.Length == 1 ? scaleStart : scaleStart + (scaleEnd - scaleStart) * k / (path.Length - 1);
                sections[k] = section.Select(p => path[k] + (p - path[0]) * scale).ToArray();
            }
            return sections;
        }


        /// <summary>
        /// CreateShematix defaults to true, matching Solid.CreateSegmentsExtrudeSolid, which
        /// forwards the same flag.
        /// </summary>
        /// <summary>
        /// Faces between each section and the next (point i, i+1 of one to i+1, i of the next);
        /// isClose joins the last point of a section to its first. CreateShematix makes one quad
        /// per cell, otherwise each cell is split into two triangles (exact for twisted cells).
        /// WriteFacesType puts the faces of each segment in a face group of their own; Smooth
        /// averages the triangle normals over the faces meeting at a point.
        /// </summary>
        public static SolidFace[] CreateSegmentsExtrudeSideFace(Vector3d[][] Sparines, FaceType Normalization, bool WriteFacesType, bool isClose, bool CreateShematix = true)
        {
            var faces = new List<SolidFace>();
            for (int k = 0; k + 1 < Sparines.Length; k++)
            {
                var group = WriteFacesType ? new FaceGroup() : null;
                var a = Sparines[k];
                var b = Sparines[k + 1];
                int n = isClose ? a.Length : a.Length - 1;
                for (int i = 0; i < n; i++)
                {
                    int j = (i + 1) % a.Length;
                    if (CreateShematix)
                        faces.Add(CreatePolygonFace(a[i], a[j], b[j], b[i]));
                    else
                    {
                        faces.Add(CreatePolygonFace(a[i], a[j], b[j]));
                        faces.Add(CreatePolygonFace(a[i], b[j], b[i]));
                    }
                    faces[faces.Count - 1].FaceGroup = group;
                    if (!CreateShematix)
                        faces[faces.Count - 2].FaceGroup = group;
                }
            }
            if (Normalization == FaceType.Smooth)
            {
                var sums = new Dictionary<Vector3d, Vector3d>();
                foreach (var face in faces)
                {
                    var normal = face.Normal;
                    foreach (var p in face.Bound.Points)
                        sums[p] = (sums.TryGetValue(p, out var s) ? s : new Vector3d()) + normal;
                }
                foreach (var face in faces)
                {
                    var tri = face.Triangles;
                    for (int i = 0; i < tri.Points.Length; i++)
                        tri.Normals[i] = sums[tri.Points[i]].Normalize();
                }
            }
            return faces.ToArray();
        }


        #endregion
        #region Rometive

        public override string ToString()
        {
            return "SolidFace " + Bound.Points.Length + " points" + (Holes == null ? "" : ", " + Holes.Length + " holes");
        }
        #endregion
       

    }
}

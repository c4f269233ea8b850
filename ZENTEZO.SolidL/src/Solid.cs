using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL
{
    public partial class Solid 
    {
        public bool IsNotUseOtherForHiddenLine;
        /// <summary>
        /// Both type arrays default to null until assigned, so readers must handle null as well as
        /// empty.
        /// </summary>
        public Type[] HiddenLineExceptType;
        public Type[] HiddenLineTestType;

        public object ParentObject
        {
            get { return parentObject; }
            set { parentObject = value; }
        }


        /// <summary>
        /// Because this is a params span, callers can list solids inline. With no arguments the
        /// span is empty, not null.
        /// </summary>
        public static Solid CombineAll(params Span<Solid> solids)
        {
            var faces = new List<SolidFace>();
            foreach (var solid in solids)
                if (solid?.Faces != null)
                    faces.AddRange(solid.Faces);
            return new Solid(faces.ToArray());
        }

        /// <summary>
        /// A face for each B-rep face, bounded by the polylines of its outer and inner loops.
        /// </summary>
        public Solid(SolidBrep SB, bool AddLinesToFaces = false)
        {
            var faces = new List<SolidFace>();
            foreach (var face in SB.Faces)
            {
                var loops = face.Loops;
                foreach (var outer in loops.Where(l => l.TypeValue == STEPRepresantation.LoopType.OuterLoop))
                {
                    var holes = loops.Where(l => l.TypeValue == STEPRepresantation.LoopType.InnerLoop).Select(LoopPoints).ToArray();
                    faces.Add(new SolidFace(new Wire(LoopPoints(outer)), holes.Length == 0 ? null : holes.Select(h => new Wire(h)).ToArray()));
                }
            }
            Faces = faces.ToArray();
        }

        static Vector3d[] LoopPoints(STEPRepresantation.SolidLoop loop)
        {
            var points = new List<Vector3d>();
            foreach (var coedge in loop.Wire.coedges)
            {
                var c = coedge.CoEdgeCurve ?? coedge.paredge.Curve;
                var mesh = c.GetMeshPoints(c.IsLinearCurve ? 2 : 24);
                if (coedge.Direction == CoEdgeDirection.Reverse)
                    Array.Reverse(mesh);
                for (int i = 0; i < mesh.Length - 1; i++)
                    points.Add(mesh[i]);
            }
            return points.ToArray();
        }

        /// <summary>
        /// Adds a facet for each triangle of each face, its points multiplied by sc.
        /// </summary>
        public void WriteToStl(STL.STLDocument doc, float sc)
        {
            doc.Facets ??= new List<STL.Facet>();
            foreach (var face in Faces)
            {
                var tri = face.Triangles;
                var n = face.Normal;
                for (int i = 0; i + 2 < tri.Indices.Length; i += 3)
                {
                    var vertices = new STL.Vertex[3];
                    for (int k = 0; k < 3; k++)
                    {
                        var p = tri.Points[tri.Indices[i + k]] * sc;
                        vertices[k] = new STL.Vertex((float)p.x, (float)p.y, (float)p.z);
                    }
                    doc.Facets.Add(new STL.Facet(new STL.Normal((float)n.x, (float)n.y, (float)n.z), vertices, 0));
                }
            }
        }

        /// <summary>How the solid's edges are drawn.</summary>
        public SolidAttribute Attribute { get; } = new SolidAttribute();

        public int Tag4 { get; set; }

        /// <summary>The material the solid is made of.</summary>
        public object Material { get; set; }

        /// <summary>
        /// The number of edges of the faces' bounds and holes; an edge two faces share counts once.
        /// </summary>
        public int EdgeCount
        {
            get
            {
                if (Faces == null) return 0;
                (long, long, long) Key(Vector3d p) => ((long)Math.Round(p.x / Helper.pointequalitytolerance), (long)Math.Round(p.y / Helper.pointequalitytolerance), (long)Math.Round(p.z / Helper.pointequalitytolerance));
                var edges = new HashSet<((long, long, long), (long, long, long))>();
                foreach (var face in Faces)
                    foreach (var wire in new[] { face.Bound }.Concat(face.Holes ?? Array.Empty<Wire>()))
                        for (int i = 0; i < wire.Points.Length; i++)
                        {
                            var a = Key(wire.Points[i]);
                            var b = Key(wire.Points[(i + 1) % wire.Points.Length]);
                            if (a.CompareTo(b) > 0) (a, b) = (b, a);
                            if (a != b) edges.Add((a, b));
                        }
                return edges.Count;
            }
        }

        public SolidFace[] Faces
        {
            get { return facesArray; }
            set
            {
                facesArray = value;
                RefreshFaceData();
            }
        }

        private void RefreshFaceData()
        {
            FaceGroup = null;
            if (facesArray != null)
                foreach (var face in facesArray)
                    face.SetOwner(this);
        }

        object parentObject;
        SolidFace[] facesArray;

        /// <summary>
        /// This solid less TestSolid, closed by TestSolid's faces inside it; without splitsolid
        /// only this solid's remaining faces are returned, the cut left open.
        /// </summary>
        public Solid SplitSolid(Solid TestSolid, bool splitsolid = true)
        {
            var boolean = new SolidBoolenear(this, TestSolid);
            return splitsolid ? boolean.getDifference() : boolean.getDifferenceonlymain();
        }

        private void GroupFacesByBounds(out BoundingBoxD[] BBoxes, out SolidFace[][] Groups)
        {
            if (FaceGroup == null)
                BuildFaceGroups();
            Groups = FaceGroup;
            BBoxes = Groups.Select(g => SolidBoolenear.Box(g.SelectMany(f => f.Bound.Points))).ToArray();
        }

        /// <summary>
        /// Inside Solid, FaceGroup in an expression means this SolidFace[][] field, not the
        /// FaceGroup type that SolidFace uses.
        /// </summary>
        public SolidFace[][] FaceGroup;

        /// <summary>Faces sharing a FaceGroup go together; a face without one stands alone.</summary>
        private void BuildFaceGroups()
        {
            FaceGroup = Faces.Where(f => f.FaceGroup != null).GroupBy(f => f.FaceGroup).Select(g => g.ToArray())
                .Concat(Faces.Where(f => f.FaceGroup == null).Select(f => new[] { f })).ToArray();
        }
        public void SetFaceTags(object tag)
        {
            foreach (var face in Faces)
                face.Tag = tag;
        }
        public void SetColor(Color col)
        {
            foreach (var face in Faces)
                face.Color = col;
        }

        /// <summary>Turns round the faces whose status is Inside.</summary>
        public void InvertInsideFaces()
        {
            foreach (var face in Faces)
                if (face.Status == FaceStatus.Inside)
                    face.Invert();
        }

        public Solid(SolidFace[] faces)
        {
            Faces = faces;
        }

        public Solid(SolidFace face)
        {
            // A single face becomes a one-element array, so Faces is still handled as an array.
            Faces = new SolidFace[] { face };
        }

        public Solid(Vector3d[] faceBound, Vector3d normal, double thickness, int[] trianglesPoints = null)
        {
            // Both calls bind to the (points, localeVector) overload, not the params one, because
            // the second argument is a single Vector3d. The second cap is the outline shifted by
            // normal * thickness and faces the other way. For example, with normal (0,0,1) and
            // thickness 2, point (1,0,0) becomes (1,0,2) and that cap gets normal (0,0,1); both
            // caps and the side faces between them look out of the prism.
            Faces = new SolidFace[] {
                SolidFace.CreatePolygonFace(faceBound, normal * -1),
                SolidFace.CreatePolygonFace(faceBound.Select(x => x + normal * thickness).ToArray(), normal),
            };
            Faces = Faces.Concat(SolidFace.CreateEdgeExtrudeFace(faceBound, faceBound.Select(x => x + normal * thickness).ToArray(), true, new Wire(faceBound).GetAreaNormal().Dot(normal) < 0)).ToArray();
        }

        public void Move(Vector3d Delta)
        {
            // No copy is made. Each face object already held in Faces is translated, so anything
            // else sharing those faces moves too.
            foreach (var face in Faces) face.Translate(Delta);
        }
        public Solid CreateCopy()
        {
            return new Solid(Faces.Select(f => f.CloneFace()).ToArray())
            {
                parentObject = parentObject,
                IsNotUseOtherForHiddenLine = IsNotUseOtherForHiddenLine,
                HiddenLineExceptType = HiddenLineExceptType,
                HiddenLineTestType = HiddenLineTestType,
                Material = Material,
            };
        }


        /// <summary>All faces' triangles in one buffer.</summary>
        public Triangles GetTriangleBufer()
        {
            var points = new List<Vector3d>();
            var normals = new List<Vector3d>();
            var indices = new List<int>();
            foreach (var face in Faces)
            {
                var tri = face.Triangles;
                int offset = points.Count;
                points.AddRange(tri.Points);
                normals.AddRange(tri.Normals);
                indices.AddRange(tri.Indices.Select(i => i + offset));
            }
            return new Triangles(points.ToArray(), normals.ToArray(), indices.ToArray());
        }

        public bool IntersectRay(ref RayD ray, out double dist, out Vector3d? point, bool firstInter, bool useGroupByFace = false  )
        {
            return IntersectRay(ref ray, out dist, out point, out _, firstInter, useGroupByFace);
        }
        /// <summary>
        /// Like the overload above, but it also reports the face that was hit through faceInsect.
        /// The nearest hit is taken, or the first found when firstInter; with useGroupByFace, face
        /// groups whose box the ray misses are skipped.
        /// </summary>
        public bool IntersectRay(ref RayD ray, out double dist, out Vector3d? point, out SolidFace faceInsect, bool firstInter, bool useGroupByFace = false)
        {
            dist = double.MaxValue; point = null; faceInsect = null;
            IEnumerable<SolidFace> candidates = Faces;
            if (useGroupByFace)
            {
                GroupFacesByBounds(out var boxes, out var groups);
                var list = new List<SolidFace>();
                for (int i = 0; i < groups.Length; i++)
                    if (IntersectBoundingBox(ref boxes[i], ref ray, firstInter))
                        list.AddRange(groups[i]);
                candidates = list;
            }
            foreach (var face in candidates)
            {
                var hit = face.IntersectRay(ray, out double d, firstInter);
                if (hit == null || d >= dist)
                    continue;
                dist = d;
                point = hit;
                faceInsect = face;
                if (firstInter)
                    break;
            }
            if (point == null)
                dist = 0;
            return point != null;
        }

        /// <summary>Slab test of the ray's line (from its origin on) against the box.</summary>
        private bool IntersectBoundingBox(ref BoundingBoxD bbox, ref RayD ray, bool firstInter)
        {
            double tmin = 0, tmax = double.MaxValue;
            for (int k = 0; k < 3; k++)
            {
                double o = k == 0 ? ray.Origin.x : k == 1 ? ray.Origin.y : ray.Origin.z;
                double d = k == 0 ? ray.Direction.x : k == 1 ? ray.Direction.y : ray.Direction.z;
                double lo = k == 0 ? bbox.Min.x : k == 1 ? bbox.Min.y : bbox.Min.z;
                double hi = k == 0 ? bbox.Max.x : k == 1 ? bbox.Max.y : bbox.Max.z;
                if (Math.Abs(d) < 1e-15)
                {
                    if (o < lo - 1e-9 || o > hi + 1e-9)
                        return false;
                    continue;
                }
                double t1 = (lo - o) / d, t2 = (hi - o) / d;
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
            }
            return tmin <= tmax + 1e-9;
        }

        /// <summary>
        /// The farthest hit of the ray; geKo also counts hits behind the origin (the whole line).
        /// </summary>
        public void IntersectRayFar(ref RayD ray, out double dist, out Vector3d? point, bool geKo)
        {
            point = IntersectRayFar(ray, out dist, geKo);
        }
        public Vector3d? IntersectRayFar(RayD ray, out double dist, bool geKo)
        {
            dist = 0;
            Vector3d? far = null;
            double best = double.MinValue;
            for (int side = 0; side < (geKo ? 2 : 1); side++)
            {
                var r = side == 0 ? ray : new RayD(ray.Origin, -ray.Direction);
                foreach (var face in Faces)
                {
                    var tri = face.Triangles;
                    for (int i = 0; i + 2 < tri.Indices.Length; i += 3)
                    {
                        if (!SolidFace.IntersectTriangle(r, tri.Points[tri.Indices[i]], tri.Points[tri.Indices[i + 1]], tri.Points[tri.Indices[i + 2]], out double d))
                            continue;
                        if (d > best)
                        {
                            best = d;
                            dist = side == 0 ? d : -d;
                            far = r.Origin + r.Direction * d;
                        }
                    }
                }
            }
            return far;
        }

        /// <summary>
        /// Here useCube defaults to false, while SolidBoolenear defaults use_cube to true. The same
        /// call without arguments takes different settings in the two places.
        /// </summary>
        /// <summary>
        /// True when the solids share some volume: their boxes (grown by tolerance) overlap and
        /// their intersection keeps a face.
        /// </summary>
        public static bool IsIntersect(Solid A, Solid B, double tolerance, bool checkBoundingBox = true, bool useCube =false)
        {
            if (checkBoundingBox && !SolidBoolenear.Overlap(SolidBoolenear.Box(A.Faces.SelectMany(f => f.Bound.Points)), SolidBoolenear.Box(B.Faces.SelectMany(f => f.Bound.Points)), tolerance))
                return false;
            return new SolidBoolenear(A, B, useCube, checkBoundingBox).getIntersection().Faces.Length > 0;
        }
        public bool IsIntersect(Solid B, double tolerance, bool checkBoundingBox = true, bool useCube = false)
        {
            return IsIntersect(this, B, tolerance, checkBoundingBox, useCube);
        }

        /// <summary>
        /// Create Solid for Cut another solids
        /// </summary>
        /// <param name="pl"></param>
        /// <param name="DirMoveValue"></param>
        /// <param name="DirTestValue"></param>
        /// <param name="LocalZDir"></param>
        /// <returns></returns>
        /// <remarks>
        /// The box stands on the plane, DirMoveValue high along LocalZDir (the plane normal when
        /// not given) and 2 × DirTestValue wide across the plane, centred on its origin: cutting a
        /// solid with it takes away what lies on that side of the plane.
        /// </remarks>
        public static Solid CreatePlaneCutSolid(PlaneD pl, double DirMoveValue = 10000, double DirTestValue= 10000, Vector3d? LocalZDir = null)
        {
            var x = pl.Normal.GetPerpendicular().Normalize();
            var y = pl.Normal.Cross(x);
            var o = pl.Origin;
            var square = new[] { o - (x + y) * DirTestValue, o + (x - y) * DirTestValue, o + (x + y) * DirTestValue, o - (x - y) * DirTestValue };
            return CreateExtrudeSolid(square, LocalZDir ?? pl.Normal, DirMoveValue);
        }

        /// <summary>
        /// A sphere of triangles: an icosahedron whose edges are each cut by recursionLevel extra
        /// points, all pushed onto the sphere.
        /// </summary>
        public static Solid CreateIcoSphere(Vector3d center, double radius, int recursionLevel)
        {
            var ico = new IcosaHedron();
            var triangles = ico.Create(recursionLevel, radius, center);
            var faces = triangles.Select(t => SolidFace.CreatePolygonFace(ico.Vertices[t.v1], ico.Vertices[t.v2], ico.Vertices[t.v3])).ToArray();
            return new Solid(OrientFromCenter(faces, center));
        }

        /// <summary>
        /// A sphere of uData slices round the axis parallel to Z and vData stacks from pole to
        /// pole: triangles at the poles, quads between.
        /// </summary>
        public static Solid CreateSphere(Vector3d center, double radius, int uData, int vData)
        {
            Vector3d P(int i, int j)
            {
                double phi = 2 * Math.PI * i / uData, theta = Math.PI * j / vData;
                return center + new Vector3d(Math.Sin(theta) * Math.Cos(phi), Math.Sin(theta) * Math.Sin(phi), Math.Cos(theta)) * radius;
            }
            var faces = new List<SolidFace>();
            for (int j = 0; j < vData; j++)
                for (int i = 0; i < uData; i++)
                {
                    if (j == 0)
                        faces.Add(SolidFace.CreatePolygonFace(P(0, 0), P(i, 1), P(i + 1, 1)));
                    else if (j == vData - 1)
                        faces.Add(SolidFace.CreatePolygonFace(P(i, j), P(0, vData), P(i + 1, j)));
                    else
                        faces.Add(SolidFace.CreatePolygonFace(P(i, j), P(i, j + 1), P(i + 1, j + 1), P(i + 1, j)));
                }
            return new Solid(OrientFromCenter(faces.ToArray(), center));
        }

        /// <summary>Turns each face of a shape convex about center to look away from it.</summary>
        static SolidFace[] OrientFromCenter(SolidFace[] faces, Vector3d center)
        {
            foreach (var face in faces)
                if (face.Normal.Dot(face.Bound.Points[0] - center) < 0)
                    face.Invert();
            return faces;
        }

        /// <summary>
        /// Volume the closed faces enclose, positive when they look outwards.
        /// </summary>
        internal static double SignedVolume(IEnumerable<SolidFace> faces)
        {
            double v = 0;
            foreach (var face in faces)
            {
                var tri = face.Triangles;
                for (int i = 0; i + 2 < tri.Indices.Length; i += 3)
                {
                    var a = tri.Points[tri.Indices[i]];
                    var b = tri.Points[tri.Indices[i + 1]];
                    var c = tri.Points[tri.Indices[i + 2]];
                    v += a.Dot(b.Cross(c));
                }
            }
            return v / 6;
        }

        /// <summary>
        /// Builders' isReverse: true leaves the faces looking out of the closed solid, false turns
        /// them all to look in.
        /// </summary>
        static Solid Orient(List<SolidFace> faces, bool isReverse)
        {
            if (SignedVolume(faces) < 0 == isReverse)
                foreach (var face in faces)
                    face.Invert();
            return new Solid(faces.ToArray());
        }



        /// <summary>
        /// Create Solid 
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// The ellipse Center + xRadius·cos a + yRadius·sin a, for a from 0 to Slices radians in
        /// SlicesDevisions steps, moved Depth along ZDirOrder. A part ellipse is closed through
        /// Center. Caps adds the two end faces; FaceOutSide turns the faces away from the axis
        /// (towards it when false).
        /// </remarks>
        public static Solid CreateElipsExtrudeSolid(Vector3d ZDirOrder,Vector3d Center, Vector3d xRadius, Vector3d yRadius, double Depth, double Slices, int SlicesDevisions, bool Caps, bool FaceOutSide= true)
        {
            bool full = Slices >= 2 * Math.PI - 1e-9;
            var outline = new List<Vector3d>();
            int count = full ? SlicesDevisions : SlicesDevisions + 1;
            for (int i = 0; i < count; i++)
            {
                double a = Slices * i / SlicesDevisions;
                outline.Add(Center + xRadius * Math.Cos(a) + yRadius * Math.Sin(a));
            }
            if (!full)
                outline.Add(Center);
            var move = ZDirOrder.Normalize() * Depth;
            var top = outline.Select(p => p + move).ToArray();
            var faces = SolidFace.CreateEdgeExtrudeFace(outline.ToArray(), top, true).ToList();
            if (Caps)
            {
                faces.Add(SolidFace.CreatePolygonFace(Enumerable.Reverse(outline).ToArray()));
                faces.Add(SolidFace.CreatePolygonFace(top));
            }
            var axis = ZDirOrder.Normalize();
            var side = faces[0];
            var mid = (side.Bound.Points[0] + side.Bound.Points[1]) / 2 - Center;
            var outward = mid - axis * mid.Dot(axis);
            if (side.Normal.Dot(outward) < 0 == FaceOutSide)
                foreach (var face in faces)
                    face.Invert();
            return new Solid(faces.ToArray());
        }


        /// <summary>
        /// Create Outside Extrude Solid
        /// </summary>
        /// <returns></returns>
        /// <summary>
        /// The outline joined from the curves (each curve's points, the last dropped as the next
        /// curve starts there) extruded as the point overload does.
        /// </summary>
        public static Solid CreateExtrudeSolid(Curves3dBase[] Curves, Vector3d Vector, double Height, bool isReverse=true)
        {
            var points = new List<Vector3d>();
            foreach (var curve in Curves)
            {
                var mesh = curve.GetMeshPoints(curve.IsLinearCurve ? 2 : 24);
                points.AddRange(mesh.Take(mesh.Length - 1));
            }
            return CreateExtrudeSolid(points.ToArray(), Vector, Height, false, null, isReverse);
        }

        /// <summary>
        /// The planar outline Points moved Height along Vector: the two end faces and a side face
        /// for each outline edge. isClose tells that the last point repeats the first (it is then
        /// left out). DoubleIds are outline edges (edge i runs from point i to i+1) that run twice,
        /// one way and back, such as the cut joining a hole to the outline: they get no side face.
        /// isReverse: see Orient.
        /// </summary>
        public static Solid CreateExtrudeSolid(Vector3d[] Points, Vector3d Vector, double Height, bool isClose = false, int[] DoubleIds = null, bool isReverse=true)
        {
            var bottom = isClose ? Points.Take(Points.Length - 1).ToArray() : (Vector3d[])Points.Clone();
            var move = Vector.Normalize() * Height;
            var top = bottom.Select(p => p + move).ToArray();
            var faces = new List<SolidFace>();
            var sides = CreateStripFaces(bottom, top, true);
            for (int i = 0; i < sides.Length; i++)
                if (DoubleIds == null || !DoubleIds.Contains(i))
                    faces.Add(sides[i]);
            faces.Add(SolidFace.CreatePolygonFace(Enumerable.Reverse(bottom).ToArray()));
            faces.Add(SolidFace.CreatePolygonFace(top));
            return Orient(faces, isReverse);
        }

        public static Solid CreateSegmentsExtrudeSolid(Vector2d[] PointsBaseForm, Vector3d[] basePoints, Vector3d Localform, FaceType Normalization, bool isClose, bool WriteFacesType, bool isReverse)
        {
            return CreateSegmentsExtrudeSolid(SolidFace.CreateSections(PointsBaseForm, basePoints, Localform, 1, 1), Normalization, WriteFacesType, isClose, isReverse);
        }

        public static Solid CreateSegmentsExtrudeSolid(Vector2d[] PointsBaseForm, Curve SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, bool isReverse,double scaleStart, double scaleEnd)
        {
            return CreateSegmentsExtrudeSolid(SolidFace.CreateSections(PointsBaseForm, SolidFace.Divide(SparinePointsBaseForm, devisionCount), null, scaleStart, scaleEnd), Normalization, WriteFacesType, isClose, isReverse);
        }

        public static Solid CreateSegmentsExtrudeSolid(Vector3d[] basePoints, Curve SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, bool isReverse, double scaleStart, double scaleEnd)
        {
            return CreateSegmentsExtrudeSolid(SolidFace.CarrySections(basePoints, SolidFace.Divide(SparinePointsBaseForm, devisionCount), scaleStart, scaleEnd), Normalization, WriteFacesType, isClose, isReverse);
        }

        /// <summary>
        /// basePoints carried along the curve without turning, so Localform is not needed to place
        /// them.
        /// </summary>
        public static Solid CreateSegmentsExtrudeSolid
        (Vector3d[] basePoints, Vector3d Localform, Curves3dBase SparinePointsBaseForm, int devisionCount, FaceType Normalization, bool isClose, bool WriteFacesType, bool isReverse, double scaleStart, double scaleEnd)
        {
            return CreateSegmentsExtrudeSolid(SolidFace.CarrySections(basePoints, SparinePointsBaseForm.GetMeshPoints(devisionCount + 1), scaleStart, scaleEnd), Normalization, WriteFacesType, isClose, isReverse);
        }



        /// <summary>Quads between two rows of points; isClose joins the last points to the first.</summary>
        static SolidFace[] CreateStripFaces(Vector3d[] Steg1, Vector3d[] Steg2, bool isClose = false)
        {
            return SolidFace.CreateEdgeExtrudeFace(Steg1, Steg2, isClose);
        }

        /// <summary>
        /// The side faces between the sections Sparines and, when the sections are closed
        /// (isClose), the first and last sections as end faces. isReverse: see Orient.
        /// </summary>
        public static Solid CreateSegmentsExtrudeSolid(Vector3d[][] Sparines, FaceType Normalization, bool WriteFacesType, bool isClose, bool isReverse, bool CreateShematix = true)
        {
            var faces = SolidFace.CreateSegmentsExtrudeSideFace(Sparines, Normalization, WriteFacesType, isClose, CreateShematix).ToList();
            if (!isClose)
                return new Solid(faces.ToArray()) { NormalsType = Normalization };
            faces.Add(SolidFace.CreatePolygonFace(Enumerable.Reverse(Sparines[0]).ToArray()));
            faces.Add(SolidFace.CreatePolygonFace((Vector3d[])Sparines[Sparines.Length - 1].Clone()));
            var solid = Orient(faces, isReverse);
            solid.NormalsType = Normalization;
            return solid;
        }

        /// <summary>
        /// Create Extrude Solid
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// BasePoints, with the holes CutedPoints, moved Depth along Value; where startplane or
        /// endplane is given, that end lies on the plane instead (each point carried along Value
        /// onto it). IsMergeEdjes first drops points lying on the straight line of their
        /// neighbours. isReverse: see Orient.
        /// </remarks>
        public static Solid CreateExtrudeSolidEndPlanes(Vector3d[] BasePoints, Vector3d[][] CutedPoints, Vector3d Value, double Depth, PlaneD? startplane, PlaneD? endplane, bool isReverse = true, bool IsMergeEdjes = false)
        {
            var dir = Value.Normalize();
            var loops = new List<Vector3d[]> { BasePoints };
            if (CutedPoints != null)
                loops.AddRange(CutedPoints);
            if (IsMergeEdjes)
                loops = loops.Select(MergeStraight).ToList();
            // the outline counter-clockwise about dir, the holes clockwise, so every side looks out
            for (int i = 0; i < loops.Count; i++)
                if (new Wire(loops[i]).GetAreaNormal().Dot(dir) < 0 == (i == 0))
                    loops[i] = Enumerable.Reverse(loops[i]).ToArray();
            Vector3d OnPlane(Vector3d p, PlaneD? plane, double fallback)
            {
                if (plane is PlaneD pl && pl.IntersectLine(p, p + dir, out var hit))
                    return hit;
                return p + dir * fallback;
            }
            var bottom = loops.Select(l => l.Select(p => OnPlane(p, startplane, 0)).ToArray()).ToList();
            var top = loops.Select(l => l.Select(p => OnPlane(p, endplane, Depth)).ToArray()).ToList();
            var faces = new List<SolidFace>();
            for (int i = 0; i < loops.Count; i++)
                faces.AddRange(CreateStripFaces(bottom[i], top[i], true));
            var holes = loops.Count > 1 ? bottom.Skip(1).ToArray() : null;
            faces.Add(SolidFace.CreatePolygonFace(bottom[0], holes, -dir));
            faces.Add(SolidFace.CreatePolygonFace(top[0], loops.Count > 1 ? top.Skip(1).ToArray() : null, dir));
            return Orient(faces, isReverse);
        }

        static Vector3d[] MergeStraight(Vector3d[] loop)
        {
            var result = new List<Vector3d>();
            for (int i = 0; i < loop.Length; i++)
            {
                var prev = loop[(i + loop.Length - 1) % loop.Length];
                var next = loop[(i + 1) % loop.Length];
                if ((loop[i] - prev).Cross(next - loop[i]).Length > 1e-9 * (loop[i] - prev).Length * (next - loop[i]).Length)
                    result.Add(loop[i]);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Is point inside solid
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool IsPointInside(Vector3d point)
        {
            return IsPointInside(point, new Vector3d(0.5773, 0.5779, 0.5768));
        }
        /// <summary>Counts the faces' triangles the ray from point along atdir crosses: odd is inside.</summary>
        public bool IsPointInside(Vector3d point, Vector3d atdir)
        {
            var ray = new RayD(point, atdir);
            int crossings = 0;
            foreach (var face in Faces)
            {
                var tri = face.Triangles;
                for (int i = 0; i + 2 < tri.Indices.Length; i += 3)
                    if (SolidFace.IntersectTriangle(ray, tri.Points[tri.Indices[i]], tri.Points[tri.Indices[i + 1]], tri.Points[tri.Indices[i + 2]], out _))
                        crossings++;
            }
            return crossings % 2 == 1;
        }

        /// <summary>
        /// The separate solids the brep is made of: its polygon faces grouped into shells, faces
        /// touching at a point going in the same shell. Both kinds of use get the same shells.
        /// </summary>
        public static Solid[] GetAllSolids(SolidModTypes mode, SolidBrep brep)
        {
            var faces = ((Solid)brep).Faces ?? Array.Empty<SolidFace>();
            var shell = Enumerable.Range(0, faces.Length).ToArray();
            int Root(int i) => shell[i] == i ? i : shell[i] = Root(shell[i]);
            var owner = new Dictionary<(long, long, long), int>();
            for (int i = 0; i < faces.Length; i++)
                foreach (var p in faces[i].Bound.Points)
                {
                    var key = ((long)Math.Round(p.x / Helper.pointequalitytolerance), (long)Math.Round(p.y / Helper.pointequalitytolerance), (long)Math.Round(p.z / Helper.pointequalitytolerance));
                    if (owner.TryGetValue(key, out var j))
                        shell[Root(i)] = Root(j);
                    else
                        owner[key] = i;
                }
            return Enumerable.Range(0, faces.Length).GroupBy(Root).Select(g => new Solid(g.Select(i => faces[i]).ToArray())).ToArray();
        }

        public override string ToString()
        {
            return "Solid " + (Faces?.Length ?? 0) + " faces";
        }
        /// <summary>The wire-draw settings of a solid: line width in pixels and colour.</summary>
        public class SolidAttribute
        {
            public float WireWidthPixel;
            public Color WireColor;
        }
        public class IntersectionCurveResult
        {
            public List<Edge[]> segments;
            public List<SolidFace> faces;
        }
    }
}

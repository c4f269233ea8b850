using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL
{
    public class SolidBoolenear
    {
        private bool useCube, checkBoundingBoxes;
        private Solid firstSolid, secondSolid;
        private Solid firstWorkSolid, secondWorkSolid;

        /// <summary>
        /// Both flags default to true. Solid.IsIntersect defaults useCube to false, so the same
        /// pair of solids may be checked with different settings in the two places.
        /// </summary>
        public SolidBoolenear(Solid solid_a, Solid solid_b, bool use_cube = true, bool check_bboxes = true)
        {
            firstSolid = solid_a;
            secondSolid = solid_b;
            useCube = use_cube;
            checkBoundingBoxes = check_bboxes;
            firstWorkSolid = new Solid(SplitFaces(firstSolid, secondSolid).ToArray());
            secondWorkSolid = new Solid(SplitFaces(secondSolid, firstSolid).ToArray());
            ClassifyFaces();
        }

        public static Solid Intersect(Solid a, Solid b)
        {
            return new SolidBoolenear(a, b).getIntersection();
        }

        /// <summary>
        /// Cuts the faces of solid into convex pieces along the planes of the other solid's faces
        /// they may cross (a face with holes is cut through its triangles), so that no piece
        /// crosses the other solid's boundary. With useCube, only faces whose boxes overlap cut
        /// each other; with checkBoundingBoxes, nothing is cut when the two solids' boxes are
        /// apart.
        /// </summary>
        private List<SolidFace> SplitFaces(Solid solid, Solid other)
        {
            var pieces = new List<SolidFace>();
            foreach (var face in solid.Faces)
            {
                if (face.Holes != null && face.Holes.Length > 0 || !IsConvex(face.Bound.Points))
                {
                    var tri = face.Triangles;
                    for (int i = 0; i + 2 < tri.Indices.Length; i += 3)
                        pieces.Add(Piece(face, new[] { tri.Points[tri.Indices[i]], tri.Points[tri.Indices[i + 1]], tri.Points[tri.Indices[i + 2]] }));
                }
                else
                    pieces.Add(Piece(face, (Vector3d[])face.Bound.Points.Clone()));
            }
            var otherBox = Box(other.Faces.SelectMany(f => f.Bound.Points));
            if (checkBoundingBoxes && !Overlap(Box(solid.Faces.SelectMany(f => f.Bound.Points)), otherBox))
                return pieces;
            foreach (var knife in other.Faces)
            {
                var knifeBox = Box(knife.Bound.Points);
                var plane = new PlaneD(knife.Bound.Points[0], knife.Normal);
                var next = new List<SolidFace>();
                foreach (var piece in pieces)
                {
                    if (useCube && !Overlap(Box(piece.Bound.Points), knifeBox))
                    {
                        next.Add(piece);
                        continue;
                    }
                    SplitPolygon(piece.Bound.Points, plane, out var front, out var back);
                    if (front == null || back == null)
                        next.Add(piece);
                    else
                    {
                        next.Add(Piece(piece, front));
                        next.Add(Piece(piece, back));
                    }
                }
                pieces = next;
            }
            return pieces;
        }

        static SolidFace Piece(SolidFace face, Vector3d[] points)
        {
            var piece = face.CloneFace();
            piece.Bound = new Wire(points);
            piece.Holes = null;
            return piece;
        }

        static bool IsConvex(Vector3d[] points)
        {
            var normal = new Wire(points).GetAreaNormal();
            for (int i = 0; i < points.Length; i++)
            {
                var a = points[i];
                var b = points[(i + 1) % points.Length];
                var c = points[(i + 2) % points.Length];
                if ((b - a).Cross(c - b).Dot(normal) < -1e-12)
                    return false;
            }
            return true;
        }

        internal static BoundingBoxD Box(IEnumerable<Vector3d> points)
        {
            var min = new Vector3d(double.MaxValue, double.MaxValue, double.MaxValue);
            var max = new Vector3d(double.MinValue, double.MinValue, double.MinValue);
            foreach (var p in points)
            {
                min = new Vector3d(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
                max = new Vector3d(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
            }
            return new BoundingBoxD(min, max);
        }

        internal static bool Overlap(BoundingBoxD a, BoundingBoxD b, double tolerance = 1e-9)
        {
            return a.Min.x <= b.Max.x + tolerance && b.Min.x <= a.Max.x + tolerance
                && a.Min.y <= b.Max.y + tolerance && b.Min.y <= a.Max.y + tolerance
                && a.Min.z <= b.Max.z + tolerance && b.Min.z <= a.Max.z + tolerance;
        }

        /// <summary>
        /// Cuts a convex polygon by the plane; front (normal side) or back is null when the
        /// polygon does not reach that side.
        /// </summary>
        static void SplitPolygon(Vector3d[] points, PlaneD plane, out Vector3d[] front, out Vector3d[] back)
        {
            const double eps = 1e-9;
            var f = new List<Vector3d>();
            var b = new List<Vector3d>();
            bool anyFront = false, anyBack = false;
            for (int i = 0; i < points.Length; i++)
            {
                var p = points[i];
                var q = points[(i + 1) % points.Length];
                double dp = plane.Distance(p), dq = plane.Distance(q);
                anyFront |= dp > eps;
                anyBack |= dp < -eps;
                if (dp >= -eps) f.Add(p);
                if (dp <= eps) b.Add(p);
                if ((dp > eps && dq < -eps) || (dp < -eps && dq > eps))
                {
                    var x = p + (q - p) * (dp / (dp - dq));
                    f.Add(x);
                    b.Add(x);
                }
            }
            front = anyFront && anyBack ? f.ToArray() : null;
            back = anyFront && anyBack ? b.ToArray() : null;
        }

        /// <summary>
        /// Gives each piece its place against the other solid: on its boundary (Same or Opposite,
        /// by the normals), else Inside or Outside by the piece's centre.
        /// </summary>
        private void ClassifyFaces()
        {
            Classify(firstWorkSolid, secondSolid);
            Classify(secondWorkSolid, firstSolid);
        }

        static void Classify(Solid pieces, Solid other)
        {
            const double eps = 1e-7;
            foreach (var piece in pieces.Faces)
            {
                var points = piece.Bound.Points;
                var centre = points.Aggregate(new Vector3d(), (s, p) => s + p) / points.Length;
                var normal = piece.Normal;
                piece.Status = FaceStatus.Unknown;
                foreach (var face in other.Faces)
                {
                    var fn = face.Normal;
                    if (Math.Abs(Math.Abs(fn.Dot(normal)) - 1) > 1e-9)
                        continue;
                    var plane = new PlaneD(face.Bound.Points[0], fn);
                    if (points.Any(p => Math.Abs(plane.Distance(p)) > eps))
                        continue;
                    var probe = new RayD(centre + fn * eps, -fn, 2 * eps);
                    if (!face.IntersectRay(probe))
                        continue;
                    piece.Status = fn.Dot(normal) > 0 ? FaceStatus.Same : FaceStatus.Opposite;
                    break;
                }
                if (piece.Status == FaceStatus.Unknown)
                    piece.Status = other.IsPointInside(centre) ? FaceStatus.Inside : FaceStatus.Outside;
            }
        }

        public Solid getUnion()
        {
            return ComposeSolid(FaceStatus.Outside, FaceStatus.Outside, FaceStatus.Unknown);
        }

        public Solid getIntersection()
        {
            return ComposeSolid(FaceStatus.Inside, FaceStatus.Inside, FaceStatus.Unknown);
        }

        /// <summary>The first solid's faces left by the difference, without the faces closing the cut.</summary>
        public Solid getDifferenceonlymain()
        {
            return new Solid(CollectFaces(firstWorkSolid, FaceStatus.Outside, FaceStatus.Unknown)
                .Concat(CollectFaces(firstWorkSolid, FaceStatus.Opposite, FaceStatus.Unknown)).ToArray());
        }

        /// <summary>The first solid less the second; the second's faces inside the first close the cut.</summary>
        public Solid getDifference()
        {
            return ComposeSolid(FaceStatus.Outside, FaceStatus.Unknown, FaceStatus.Inside);
        }

        /// <summary>
        /// The three statuses pick which faces of each work solid are kept and which are inverted.
        /// Union, intersection and difference differ only in these arguments.
        /// </summary>
        /// <remarks>
        /// Faces the two solids share are taken once, from the first: those facing the same way
        /// for union and intersection, those facing each other for the difference (when
        /// invertStatus is Inside).
        /// </remarks>
        private Solid ComposeSolid(FaceStatus firstStatus, FaceStatus secondStatus, FaceStatus invertStatus)
        {
            var shared = invertStatus == FaceStatus.Inside ? FaceStatus.Opposite : FaceStatus.Same;
            return new Solid(CollectFaces(firstWorkSolid, firstStatus, FaceStatus.Unknown)
                .Concat(CollectFaces(firstWorkSolid, shared, FaceStatus.Unknown))
                .Concat(CollectFaces(secondWorkSolid, secondStatus, invertStatus)).ToArray());
        }

        /// <summary>
        /// Copies of the faces whose status is keepStatus, and turned-round copies of those whose
        /// status is invertStatus (Unknown picks none).
        /// </summary>
        private SolidFace[] CollectFaces(Solid secondsolid, FaceStatus keepStatus, FaceStatus invertStatus)
        {
            var faces = new List<SolidFace>();
            foreach (var face in secondsolid.Faces)
            {
                if (face.Status == keepStatus && keepStatus != FaceStatus.Unknown)
                    faces.Add(face.CloneFace());
                else if (face.Status == invertStatus && invertStatus != FaceStatus.Unknown)
                {
                    var copy = face.CloneFace();
                    copy.Invert();
                    faces.Add(copy);
                }
            }
            return faces.ToArray();
        }
    }
}

/*
 * Stores a closed outer path of edges plus optional hole paths, and turns them into sampled point
 * lists. Those point lists feed equality checks, images and 3D faces. The static helpers build
 * edge arrays from points and flag rounded corners. The instance methods translate, scale,
 * transform, flip or interpolate the outer edges and every hole edge together. Sampling uses
 * GeometricSection.PathPointsDistance unless a mesh length is given, and each sampled path is
 * closed by repeating the first edge's start point.
 */
namespace SectionDesigner
{
    using CoreApi;
    using CoreApi.AutoSaving;
    using CoreApi.Settings;
    using SectionDesigner.Design;
    using SectionDesigner.SectionRegions;
    using ZENTEZO.FiniteElements;
    using ZENTEZO.Graphics;
    using ZENTEZO.SolidL;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Security;

    /// <summary>
    /// İçice boşluk olan ya da içinde hole olan herhangi bir kesiti kapsar.
    /// </summary>
    public partial class RegionData : AutoSavable
    {

        public PlateGroupEdgeInfo[] PlateInfos;


        /// <summary>
        /// The outer boundary as an ordered ring of edges.
        /// </summary>
        public RegionEdgeBase[] PathEdges;
        /// <summary>
        /// One edge ring per hole. It may be null, and every instance method below checks for that.
        /// </summary>
        public RegionEdgeBase[][] HoleEdges;




        /// <summary>
        /// Kesitin roundığı yerlerin edgelerini ayırt eder. Ve bunları round eder. Roundvalue
        /// içindeki değer mm sınıdır.
        /// </summary>
        /// <param name="edges"></param>
        public static RegionEdgeBase[] RoundEdges(RegionEdgeBase[] edges, int[] roundindex, double[] roundvalue)
        {
            //Kesitin eğer herhangi bir köşesi rounded ise sectionofset belirlenirken
            // kesitin rounded olduğu yerdeki mantığl aglicaktır.
            //Örnek eğişerden dolayı köşelerde rounded var. Ofset bu kısmı atlayacaktır.
            //Çünkü eğişlerlerde direnc artışı düşünülmesede dalgalı yüzey olduğu için
            //Mesnetlenme için direk eğişlerin kabul edilmesi sakıncalı.

            if (roundindex != null)
                for (int i = 0; i < edges.Length; i++)
                {

                    // Only whether a radius exists matters here. The radius value itself is not
                    // applied by this method.
                    var ro = findradius(i, roundindex, roundvalue);

                    // Flags are OR-ed in, so an edge keeps any type it already had. It then no
                    // longer equals RegionEdgeType.Normal.
                    if (ro != null)
                        edges[i].EdgeType |= RegionEdgeType.Rounded;

                }
            else
            {
                // A null roundindex marks every edge Rounded. The same array is returned, changed
                // in place.
                for (int i = 0; i < edges.Length; i++)
                {
                    edges[i].EdgeType |= RegionEdgeType.Rounded;
                }
            }


            return edges;
        }

        public SectionBound CalculateBound()
        {
            return SectionBuilder.CalculateBoundofSection(this);
        }


        /// <summary>
        /// İlgili edge index de herhanği bir roundlanma varsa bunu kontrol eder.
        /// Arraylerin aynı olduğunu kabul eder.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="roundindex"></param>
        /// <param name="roundvalue"></param>
        /// <returns></returns>
        private static double? findradius(int index, int[] roundindex, double[] roundvalue)
        {
            // Linear scan of roundindex; the first matching entry wins, so a duplicate index takes
            // the earlier radius. roundvalue must be at least as long as roundindex.
            for (int i = 0; i < roundindex.Length; i++)
            {
                var eri = roundindex[i];
                var erv = roundvalue[i];

                if (index == eri)
                    return erv;
            }
            return null;
        }


        /// <summary>
        /// iscontrolsamepoints is not read; the region gets only the polygon edges and no holes.
        /// </summary>
        public static RegionData CreatePolygonRegion(Vector2d[] points, float edgethickness, bool iscontrolsamepoints = false)
        {
            return new RegionData(CreatePolygonEdges(points, edgethickness));
        }


        /// <summary>
        /// Noktadan görülerek saat yönüne doğru kesitler oluşturulur.
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        public static RegionEdgeBase[] CreatePolygonEdges(Vector2d[] points, float edgethickness)
        {
            // n points give n - 1 edges from points[i] to points[i + 1]. A closed polygon needs
            // its first point repeated at the end: a square given as 5 points with the start
            // repeated gives 4 edges. An empty array gives a count of -1, and the array allocation
            // throws.
            int count = points.Length - 1;

            RegionEdgeBase[] edges = new RegionEdgeBase[count];

            for (int i = 0; i < count; i++)
            {
                edges[i] = new RegionEdgeLine(points[i + 0], points[i + 1], edgethickness);
            }
            return edges;
        }

        public RegionData(RegionEdgeBase[] path, RegionEdgeBase[][] Hole)
        {
            this.PathEdges = path;
            this.HoleEdges = Hole;
        }
        public RegionData(params RegionEdgeBase[] path)
        {
            this.PathEdges = path;

        }


        /// <summary>
        /// Saat yönüne göre çöketlenerek verilir. Eğim değişimleri nedeniyle, yüksek noktalar baz alınarak
        /// roundlamalar yapılmıştır.
        /// </summary>
        /// <returns></returns>
        public static Vector2d[] calculatePathPoints(RegionEdgeBase[] edges)
        {
            return calculatePathPoints(edges, out _);
        }
        /// <summary>
        /// The default sampling spacing is the static GeometricSection.PathPointsDistance, so
        /// changing it alters every path sampled this way. edgestartindex[k] is the position in the
        /// result where edge k's samples begin.
        /// </summary>
        public static Vector2d[] calculatePathPoints(RegionEdgeBase[] edges, out int[] edgestartindex)
        {
            List<Vector2d> points = new List<Vector2d>();

            double mindis = GeometricSection.PathPointsDistance;

            edgestartindex = new int[edges.Length];
            int l = 0;
            foreach (var item in edges)
            {
                var pp = item.GetPathedPoints(mindis);
                edgestartindex[l++] = points.Count;
                points.AddRange(pp);
            }
            // Repeats the first edge's start point so the ring is closed. An empty edges array
            // throws here.
            points.Add(edges[0].p3_Start);

            return points.ToArray();
        }
        /// <summary>
        /// Belirlenen uzunluk noktaları compenent eli taraından eklenecek noktalar.
        /// </summary>
        /// <param name="edges"></param>
        /// <param name="meshlength"></param>
        /// <returns></returns>
        internal static Vector2d[] calculatePathPoints(RegionEdgeBase[] edges, double meshlength)
        {
            // Same sampling with a caller-given spacing and no start indices.
            // GetSectionImageBitmap uses it.
            List<Vector2d> points = new List<Vector2d>();

            double mindis = meshlength;

            foreach (var item in edges)
            {
                var pp = item.GetPathedPoints(mindis);
                points.AddRange(pp);
            }
            points.Add(edges[0].p3_Start);

            return points.ToArray();
        }

        /// <summary>
        /// thickness runs parallel to the returned points, with one entry per sampled point. The
        /// closing point reuses the first edge's thickness, so both arrays have the same length.
        /// </summary>
        public static Vector2d[] calculatePathPointsWithThickness(RegionEdgeBase[] edges, out float[] thickness)
        {
            List<Vector2d> points = new List<Vector2d>();

            double mindis = GeometricSection.PathPointsDistance;

            List<float> thicknesslist = new List<float>();

            foreach (var edge in edges)
            {
                var pnts = edge.GetPathedPoints(mindis);
                points.AddRange(pnts);
                var thick = edge.Thickness;

                for (int i = 0; i < pnts.Length; i++)
                {
                    thicknesslist.Add(thick);
                }
            }
            points.Add(edges[0].p3_Start);
            thicknesslist.Add(edges[0].Thickness);
            thickness = thicknesslist.ToArray();
            return points.ToArray();
        }




        /// <summary>
        /// Samples each hole ring at the default spacing and returns an empty array when there are
        /// no holes.
        /// </summary>
        public Vector2d[][] calculateHolePoints()
        {
            List<Vector2d[]> points = new List<Vector2d[]>();

            if (HoleEdges != null)
                foreach (var item in HoleEdges)
                {
                    points.Add(calculatePathPoints(item));
                }
            return points.ToArray();
        }


        public Vector2d[] calculatePathPoints()
        {
            return calculatePathPoints(PathEdges);
        }
        public Vector2d[] calculatePathPoints(out int[] edgestartindex)
        {
            return calculatePathPoints(PathEdges, out edgestartindex);
        }
        public Vector2d[] calculatePathPoints(double meshlength)
        {
            return calculatePathPoints(PathEdges, meshlength);
        }


        /// <summary>
        /// Kesit noktalarını ve çokgenleri kontrol eder.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsEqual(RegionData other)
        {
            // Compares only the sampled outer paths; holes and thicknesses are not part of this
            // equality.
            return calculatePathPoints().IsEqual(other.calculatePathPoints());
        }


        /// <summary>
        /// Passes the outer edges to ArrayReverse and flips each edge's ControlNomel flag. Hole
        /// edges are left as they are.
        /// </summary>
        public void InvertRegionData()
        {
            PathEdges.ArrayReverse();
            for (int i = 0; i < PathEdges.Length; i++)
            {
                PathEdges[i].ControlNomel = !PathEdges[i].ControlNomel;
            }
        }



        /// <summary>
        /// Moves the outer edges and, when present, every hole edge by the same offset, in place.
        /// </summary>
        internal void Translate(Vector2d ofset)
        {
            foreach (var item in PathEdges)
            {
                item.Translate(ofset);
            }
            if (HoleEdges != null)
                foreach (var geometry in HoleEdges)
                {
                    foreach (var item in geometry)
                    {
                        item.Translate(ofset);
                    }
                }
        }

        /// <summary>
        /// The hole layout is taken from data2. data1 must have at least as many holes, and as many
        /// edges per hole, or the indexing throws. Both regions need hole arrays.
        /// </summary>
        public static RegionData InterpoleData(RegionData data1, RegionData data2, double scale)
        {
            var paths = RegionEdgeBase.InterpoleEdges(data1.PathEdges, data2.PathEdges, scale);

            var hole = new RegionEdgeBase[data2.HoleEdges.Length][];

            for (int i = 0; i < data2.HoleEdges.Length; i++)
            {
                hole[i] = new RegionEdgeBase[data2.HoleEdges[i].Length];
                for (int j = 0; j < data2.HoleEdges[i].Length; j++)
                {
                    // Each interpolated hole edge gets modelineThiskness 6 and ControlNomel false,
                    // whatever the source edges held.
                    hole[i][j] = RegionEdgeBase.InterpoleEdge(data1.HoleEdges[i][j], data2.HoleEdges[i][j], default, default, scale); hole[i][j].modelineThiskness = 6;
                    hole[i][j].ControlNomel = false;
                }
            }
            var result = new RegionData(paths, hole);
            return result;
        }

        /// <summary>
        /// Scales the outer edges and any hole edges in place.
        /// </summary>
        internal void Scale(Vector2d scale)
        {
            foreach (var item in PathEdges)
            {
                item.Scale(scale);
            }

            if (HoleEdges != null)
                foreach (var grup in HoleEdges)
                {
                    foreach (var geometry in grup)
                    {
                        geometry.Scale(scale);
                    }
                }
        }

        /// <summary>
        /// Applies the matrix to the outer edges and any hole edges in place.
        /// </summary>
        internal void Transform(MatrixDG matrix)
        {
            foreach (var item in PathEdges)
            {
                item.Transform(matrix);
            }
            if (HoleEdges != null)

                foreach (var grup in HoleEdges)
                {
                    foreach (var geometry in grup)
                    {
                        geometry.Transform(matrix);
                    }
                }
        }

        /// <summary>
        /// Mirrors every edge about the horizontal line at centerY. FlipCenterY below mirrors about
        /// the vertical line at centerX.
        /// </summary>
        internal void FlipCenterX(double centerY)
        {
            foreach (var item in PathEdges)
            {
                item.FlipCenterX(centerY);
            }
            if (HoleEdges != null)
                foreach (var geometry in HoleEdges)
                {
                    foreach (var item in geometry)
                    {
                        item.FlipCenterX(centerY);
                    }
                }
        }
        internal void FlipCenterY(double centerX)
        {
            foreach (var item in PathEdges)
            {
                item.FlipCenterY(centerX);
            }
            if (HoleEdges != null)
                foreach (var geometry in HoleEdges)
                {
                    foreach (var item in geometry)
                    {
                        item.FlipCenterY(centerX);
                    }
                }
        }

        /// <summary>
        /// Builds a new region from ArrayCreateCopy of the outer edges and ArrayArrayCreateCopy of
        /// the hole rings.
        /// </summary>
        public RegionData CreateCopy()
        {
            return new RegionData(
                PathEdges.ArrayCreateCopy(),
                HoleEdges.ArrayArrayCreateCopy());
        }

        /// <summary>
        /// Kesite ait solidfacebrep üretir. Üretilen yüz 3d de kesit düzleminde (V1,V2) oluşturulur. 
        /// Hole olması durumunda holeları da çıkartarak yüz üretir.
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <param name="v2scale"></param>
        /// <param name="v3scale"></param>
        /// <returns></returns>
        public SolidFaceBrep CreateSolidFace(Vector3d origin, Vector3d v1, Vector3d v2, double v2scale, double v3scale, bool isaddhole = true)
        {

            // Each sampled 2D point (x, y) maps to origin + v1·x + v2·y. v2scale and v3scale do
            // not enter this mapping.
            var C1 = new CurveBrep(calculatePathPoints().Select(item => origin + v1 * item.x + v2 * item.y).ToArray());
            TriangleMesh tr = null;
            // Holes are cut from the mesh only when isaddhole is set and at least one hole ring
            // exists. Otherwise the face is the filled outer curve.
            if (isaddhole && HoleEdges != null && HoleEdges.Length > 0)
            {
                var c1 = new CurveBrep[HoleEdges.Length];
                for (int i = 0; i < HoleEdges.Length; i++)
                {
                    // Holes use the sampled path points, the same as the outer curve.
                    c1[i] = new CurveBrep(calculatePathPoints(HoleEdges[i]).Select((item) => origin + v1 * item.x + v2 * item.y).ToArray());
                }
                tr = new TriangleMesh(C1, c1);
            }
            else
            {
                tr = new TriangleMesh(C1);
            }

            return new SolidFaceBrep(tr);
        }

        public static WireBrep CreateWirefromedges(RegionEdgeBase[] edges, Vector3d origin, Vector3d v1, Vector3d v2, double v2scale, double v3scale)
        {
            // Samples the given edges at the default spacing and maps them into 3D the same way as
            // CreateSolidFace. The result is a closed wire with no face.
            var C1 = new CurveBrep(calculatePathPoints(edges).Select(item => origin + v1 * item.x + v2 * item.y).ToArray());
            return new WireBrep(C1);
        }

    }
}

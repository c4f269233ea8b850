using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;

namespace SectionDesigner
{
    // The outline, hole, bound, symmetry and picture queries that GeometricSection makes on the
    // shape data of a section.
    public partial class ShapeSectionGraphicsData
    {
        /// <summary>
        /// The outline edges of all regions, region by region.
        /// </summary>
        public RegionEdgeBase[] PathEdges => Regions.SelectMany(region => region.PathEdges).ToArray();

        /// <summary>
        /// The sampled outline of each hole of each region.
        /// </summary>
        public Vector2d[][] GetHolepoints()
        {
            return Regions.SelectMany(region => region.calculateHolePoints()).ToArray();
        }

        /// <summary>
        /// The outlines sampled at the section's path spacing, with their holes, as a drawing path
        /// (alternate fill, so holes are left empty).
        /// </summary>
        public GraphicsPath GetGeometricPath(out Vector2d[] pathpoints)
        {
            return GetGeometricPath(GeometricSection.PathPointsDistance, out pathpoints);
        }

        /// <summary>
        /// As above with the outlines sampled every meshlength; pathpoints gets the outline points
        /// of all regions.
        /// </summary>
        public GraphicsPath GetGeometricPath(float meshlength, out Vector2d[] pathpoints)
        {
            var path = new GraphicsPath(FillMode.Alternate);
            var all = new List<Vector2d>();
            foreach (var region in Regions)
            {
                var outline = region.calculatePathPoints(meshlength);
                all.AddRange(outline);
                path.AddPolygon(ToPointF(outline));
                foreach (var hole in region.calculateHolePoints())
                    path.AddPolygon(ToPointF(hole));
            }
            pathpoints = all.ToArray();
            return path;
        }

        private static PointF[] ToPointF(Vector2d[] points)
        {
            return points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();
        }

        private Vector2d[] GetOutlinePoints()
        {
            return Regions.SelectMany(region => region.calculatePathPoints()).ToArray();
        }

        /// <summary>
        /// Bounding box of the sampled outlines.
        /// </summary>
        public BoundingBox2d GetBounds()
        {
            return new BoundingBox2d(GetOutlinePoints());
        }

        /// <summary>
        /// The outline point furthest out in the direction of the angle (radians, from +X towards
        /// +Y), seen from the centre of the bound; index is its place in the outline points. For
        /// example angle 0 gives a rightmost point, PI/2 a topmost one.
        /// </summary>
        public Vector2d GetNearestNode(double angle, out int index)
        {
            var points = GetOutlinePoints();
            var dir = new Vector2d(Math.Cos(angle), Math.Sin(angle));
            index = -1;
            double best = double.MinValue;
            for (int i = 0; i < points.Length; i++)
            {
                double d = points[i].X * dir.X + points[i].Y * dir.Y;
                if (d > best)
                {
                    best = d;
                    index = i;
                }
            }
            return index < 0 ? new Vector2d() : points[index];
        }

        /// <summary>
        /// Whether the outlines map onto themselves when mirrored: about the horizontal line
        /// through the middle of the bound for isaxis2, else about the vertical one. Points are
        /// matched within a thousandth of the larger bound size.
        /// </summary>
        public bool IsVerticalSymetric(bool isaxis2)
        {
            var points = GetOutlinePoints();
            if (points.Length == 0)
                return true;
            double xmin = points.Min(p => p.X), xmax = points.Max(p => p.X);
            double ymin = points.Min(p => p.Y), ymax = points.Max(p => p.Y);
            double cx = (xmin + xmax) / 2, cy = (ymin + ymax) / 2;
            double tol = Math.Max(xmax - xmin, ymax - ymin) * 0.001;
            foreach (var p in points)
            {
                var m = isaxis2 ? new Vector2d(p.X, 2 * cy - p.Y) : new Vector2d(2 * cx - p.X, p.Y);
                if (!points.Any(q => q.Distance(m) <= tol))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The face of the first region, placed with the given origin and axes.
        /// </summary>
        public SolidFaceBrep CreateSolidFace(Vector3d origin, Vector3d v1, Vector3d v2, double v2scale, double v3scale, bool isaddhole)
        {
            return Regions[0].CreateSolidFace(origin, v1, v2, v2scale, v3scale, isaddhole);
        }

        /// <summary>
        /// A picture of the section, turned by angle degrees and fitted into width x height.
        /// </summary>
        public Bitmap GetBitmapImage(float angle, int width, int height)
        {
            return SectionImageBitmapHelper.GetSectionImageBitmap(GetPolygons(), PathEdges[0].Thickness, angle, width, height);
        }

        /// <summary>
        /// As above, with the section moved so that the point offset is at the middle.
        /// </summary>
        public Bitmap GetBitmapImage(float angle, Vector2d offset, int width, int height)
        {
            var polygons = GetPolygons().Select(poly => poly.Select(p => new Vector2d(p.X - offset.X, p.Y - offset.Y)).ToArray()).ToList();
            return SectionImageBitmapHelper.GetSectionImageBitmap(polygons, PathEdges[0].Thickness, angle, width, height, false);
        }

        private List<Vector2d[]> GetPolygons()
        {
            var polygons = new List<Vector2d[]>();
            foreach (var region in Regions)
            {
                polygons.Add(region.calculatePathPoints());
                polygons.AddRange(region.calculateHolePoints());
            }
            return polygons;
        }
    }
}

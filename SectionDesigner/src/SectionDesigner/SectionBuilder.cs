using System;
using System.Collections.Generic;
using System.Linq;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;

namespace SectionDesigner
{
    /// <summary>
    /// Section-wide calculations on regions.
    /// </summary>
    public static class SectionBuilder
    {
        /// <summary>
        /// Starts tracing a section outline at (x, y).
        /// </summary>
        public static SectionTrace StartSection(double x, double y) => new SectionTrace(x, y);

        /// <summary>
        /// The bound of the region's sampled outline, with the area centre of the region (outline
        /// less holes) as mass centre. A 100 x 200 rectangle from (0,0) gives left 0, right 100,
        /// bottom 0, top 200 and mass centre (50,100).
        /// </summary>
        public static SectionBound CalculateBoundofSection(RegionData region)
        {
            var outline = region.calculatePathPoints();
            double xmin = outline.Min(p => p.X), xmax = outline.Max(p => p.X);
            double ymin = outline.Min(p => p.Y), ymax = outline.Max(p => p.Y);
            double area = 0, sx = 0, sy = 0;
            void add(Vector2d[] poly, double sign)
            {
                double a = 0, cx = 0, cy = 0;
                for (int i = 0; i < poly.Length; i++)
                {
                    var p = poly[i];
                    var q = poly[(i + 1) % poly.Length];
                    double c = p.X * q.Y - q.X * p.Y;
                    a += c;
                    cx += (p.X + q.X) * c;
                    cy += (p.Y + q.Y) * c;
                }
                a /= 2;
                if (a == 0)
                    return;
                // Holes take away their area whatever their winding.
                double w = sign * Math.Abs(a);
                area += w;
                sx += w * cx / (6 * a);
                sy += w * cy / (6 * a);
            }
            add(outline, 1);
            foreach (var hole in region.calculateHolePoints())
                add(hole, -1);
            var center = area != 0 ? new Vector2f((float)(sx / area), (float)(sy / area)) : new Vector2f((float)((xmin + xmax) / 2), (float)((ymin + ymax) / 2));
            return new SectionBound((float)xmin, (float)xmax, (float)ymin, (float)ymax, center);
        }
    }

    /// <summary>
    /// Array helpers used on section edge lists.
    /// </summary>
    public static class SectionArrayExtensions
    {
        /// <summary>
        /// Reverses the array in place.
        /// </summary>
        public static void ArrayReverse<T>(this T[] array)
        {
            Array.Reverse(array);
        }

        /// <summary>
        /// A new array of copies of the edges (null stays null).
        /// </summary>
        public static RegionEdgeBase[] ArrayCreateCopy(this RegionEdgeBase[] edges)
        {
            return edges?.Select(edge => edge.CreateCopy()).ToArray();
        }

        public static RegionEdgeBase[][] ArrayArrayCreateCopy(this RegionEdgeBase[][] edges)
        {
            return edges?.Select(list => list.ArrayCreateCopy()).ToArray();
        }

        /// <summary>
        /// Same length and each point within 1e-6 of the other's point at the same place.
        /// </summary>
        public static bool IsEqual(this Vector2d[] points, Vector2d[] other)
        {
            if (points.Length != other.Length)
                return false;
            for (int i = 0; i < points.Length; i++)
                if (points[i].Distance(other[i]) > 1e-6)
                    return false;
            return true;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using CoreApi.Settings;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;

namespace SectionDesigner.Calculater
{
    // The finite-element section of a cross-section shape (GeometricSection.CreateFeSection and
    // UpdateSectionMeshanicalProperty). ZENTEZO.FiniteElements's FrameSectionFE cannot see the section types, so the
    // values are worked out here from the shape's outlines and holes.
    public partial class SectionCalculater
    {
        /// <summary>
        /// Number of strips the shear areas are integrated over.
        /// </summary>
        private const int shearstrips = 400;

        /// <summary>
        /// The finite-element section of the shape: area, inertias about the centroidal x axis
        /// (22, the major axis of an I) and y axis (11), elastic moduli to the farthest fibre, radii
        /// of gyration, shear areas for shear along x (AV2) and along y (AV3) and the torsion constant, from
        /// CalculateShapeProperties. The FE values take them as I3 = I11, I2 = I22, I1 = IT,
        /// As2 = AV2, As3 = AV3. The material and settings are not needed for the geometric values.
        /// </summary>
        public static FrameSectionFE CreateFeSection(ShapeSectionGraphicsData data, FrameMaterial material, Setting[] settings, string name)
        {
            var section = new FrameSectionFE { Name = name };
            var p = CalculateShapeProperties(data, 1);
            if (p.A <= 0)
                return section;

            section.A = p.A;
            section.I11 = p.Iy;
            section.I22 = p.Ix;
            section.Z11 = p.Iy / Math.Max(p.ezmax, p.ezmin);
            section.Z22 = p.Ix / Math.Max(p.eymax, p.eymin);
            section.R11 = Math.Sqrt(p.Iy / p.A);
            section.R22 = Math.Sqrt(p.Ix / p.A);
            section.AV2 = p.ShearAreaLocalX;
            section.AV3 = p.ShearAreaLocalY;
            section.IT = p.J;

            section.I3 = section.I11;
            section.I2 = section.I22;
            section.I1 = section.IT;
            section.As2 = section.AV2;
            section.As3 = section.AV3;
            return section;
        }

        /// <summary>
        /// The section values of the shape with its coordinates multiplied by çarpan (1 keeps its
        /// units): see SectionProperties; all zero for a section without shape. The torsion
        /// constant is TorsionConstant's; the shear areas come from the shear flow (A_s = I² / ∫ Q² / b).
        /// </summary>
        internal static SectionProperties CalculateShapeProperties(ShapeSectionGraphicsData data, double çarpan)
        {
            var outlines = new List<Vector2d[]>();
            var holes = new List<Vector2d[]>();
            if (data?.Regions == null)
                return new SectionProperties();
            foreach (var region in data.Regions)
            {
                outlines.Add(region.calculatePathPoints().Select(v => v * çarpan).ToArray());
                holes.AddRange(region.calculateHolePoints().Select(h => h.Select(v => v * çarpan).ToArray()));
            }
            return CalculatePolygonProperties(outlines, holes);
        }

        /// <summary>
        /// The section values of outlines less holes (closed polygons, either winding).
        /// </summary>
        internal static SectionProperties CalculatePolygonProperties(List<Vector2d[]> outlines, List<Vector2d[]> holes)
        {
            var result = new SectionProperties();
            double a = 0, sx = 0, sy = 0, ixx = 0, iyy = 0, ixy = 0;
            foreach (var poly in outlines.Select(p => (p, 1.0)).Concat(holes.Select(p => (p, -1.0))))
            {
                PolygonIntegrals(poly.Item1, out double pa, out double psx, out double psy, out double pixx, out double piyy, out double pixy);
                double sign = poly.Item2 * Math.Sign(pa);
                a += sign * pa;
                sx += sign * psx;
                sy += sign * psy;
                ixx += sign * pixx;
                iyy += sign * piyy;
                ixy += sign * pixy;
            }
            if (a <= 0)
                return result;

            double xc = sy / a, yc = sx / a;
            var all = outlines.SelectMany(p => p).ToArray();
            double ymax = all.Max(p => p.Y), ymin = all.Min(p => p.Y);
            double xmax = all.Max(p => p.X), xmin = all.Min(p => p.X);
            result.A = (float)a;
            result.X = xc;
            result.Y = yc;
            result.Ix = ixx - a * yc * yc;
            result.Iy = iyy - a * xc * xc;
            result.Ixy = ixy - a * xc * yc;
            double mid = (result.Ix + result.Iy) / 2, r = Math.Sqrt(Math.Pow((result.Ix - result.Iy) / 2, 2) + result.Ixy * result.Ixy);
            result.I1 = mid + r;
            result.I2 = mid - r;
            result.PrincipalAngle = Math.Atan2(-2 * result.Ixy, result.Ix - result.Iy) / 2;
            result.eymin = yc - ymin;
            result.eymax = ymax - yc;
            result.ezmin = xc - xmin;
            result.ezmax = xmax - xc;
            double[] by = StripWidths(outlines, holes, ymin, ymax, false), bx = StripWidths(outlines, holes, xmin, xmax, true);
            result.ShearAreaLocalY = ShearArea(by, result.Ix, yc, ymin, ymax);
            result.ShearAreaLocalX = ShearArea(bx, result.Iy, xc, xmin, xmax);
            result.Wplx = PlasticModulus(outlines, holes, ymin, ymax, false);
            result.Wply = PlasticModulus(outlines, holes, xmin, xmax, true);
            result.J = outlines.Sum(p => TorsionConstant(p, holes.Where(h => ChordCuts(p, h[0].Y, false).Count(x => x > h[0].X) % 2 == 1).ToList()));
            return result;
        }

        /// <summary>
        /// How many units of the result metric one unit of the current metric is (m to mm gives
        /// 1000).
        /// </summary>
        internal static double MetricScale(CalculateMetric current, CalculateMetric result)
        {
            double PerMeter(CalculateMetric m) => m == CalculateMetric.mm ? 1000 : m == CalculateMetric.cm ? 100 : m == CalculateMetric.dm ? 10 : 1;
            return PerMeter(result) / PerMeter(current);
        }

        /// <summary>
        /// Area, first moments (about x: ∫y, about y: ∫x), second moments (∫y², ∫x²) and product
        /// (∫xy) about the origin of a closed polygon; negative for a clockwise polygon.
        /// </summary>
        private static void PolygonIntegrals(Vector2d[] p, out double a, out double sx, out double sy, out double ixx, out double iyy, out double ixy)
        {
            a = sx = sy = ixx = iyy = ixy = 0;
            for (int i = 0; i < p.Length; i++)
            {
                Vector2d p0 = p[i], p1 = p[(i + 1) % p.Length];
                double c = p0.X * p1.Y - p1.X * p0.Y;
                a += c / 2;
                sx += (p0.Y + p1.Y) * c / 6;
                sy += (p0.X + p1.X) * c / 6;
                ixx += (p0.Y * p0.Y + p0.Y * p1.Y + p1.Y * p1.Y) * c / 12;
                iyy += (p0.X * p0.X + p0.X * p1.X + p1.X * p1.X) * c / 12;
                ixy += (p0.X * p1.Y + 2 * p0.X * p0.Y + 2 * p1.X * p1.Y + p1.X * p0.Y) * c / 24;
            }
        }

        /// <summary>
        /// The width b of the section at the middle of each of the strips that split min..max
        /// (across y, or across x when alongx).
        /// </summary>
        private static double[] StripWidths(List<Vector2d[]> outlines, List<Vector2d[]> holes, double min, double max, bool alongx)
        {
            double h = (max - min) / shearstrips;
            var b = new double[shearstrips];
            for (int i = 0; i < shearstrips; i++)
            {
                double t = min + (i + 0.5) * h;
                b[i] = outlines.Sum(p => ChordLength(p, t, alongx)) - holes.Sum(p => ChordLength(p, t, alongx));
            }
            return b;
        }

        /// <summary>
        /// Plastic modulus for bending about the axis (y = t0, or x = t0 when alongx) that halves
        /// the area: the first moments of the two halves about it, each half the outlines less the
        /// holes cut by the axis.
        /// </summary>
        private static double PlasticModulus(List<Vector2d[]> outlines, List<Vector2d[]> holes, double min, double max, bool alongx)
        {
            double Side(double t0, bool above, bool moment) =>
                outlines.Sum(p => ClippedIntegral(p, t0, alongx, above, moment)) - holes.Sum(p => ClippedIntegral(p, t0, alongx, above, moment));
            double half = (Side(min, true, false)) / 2, lo = min, hi = max;
            for (int i = 0; i < 60; i++)
            {
                double mid = (lo + hi) / 2;
                if (Side(mid, true, false) > half) lo = mid;
                else hi = mid;
            }
            double t = (lo + hi) / 2;
            return Side(t, true, true) + Side(t, false, true);
        }

        /// <summary>
        /// Area (or first moment about the line, when moment) of the part of the polygon on one
        /// side of the line at t0 (Sutherland–Hodgman clip against the half-plane).
        /// </summary>
        private static double ClippedIntegral(Vector2d[] p, double t0, bool alongx, bool above, bool moment)
        {
            double C(Vector2d v) => alongx ? v.X : v.Y;
            bool Inside(Vector2d v) => above ? C(v) >= t0 : C(v) <= t0;
            var clipped = new List<Vector2d>();
            for (int i = 0; i < p.Length; i++)
            {
                Vector2d s = p[i], e = p[(i + 1) % p.Length];
                if (Inside(s)) clipped.Add(s);
                if (Inside(s) != Inside(e))
                    clipped.Add(s + (e - s) * ((t0 - C(s)) / (C(e) - C(s))));
            }
            if (clipped.Count < 3)
                return 0;
            PolygonIntegrals(clipped.ToArray(), out double a, out double sx, out double sy, out _, out _, out _);
            return Math.Abs(moment ? (alongx ? sy : sx) - t0 * a : a);
        }

        /// <summary>
        /// Shear area for shear across the strips of widths b: I² / ∫ Q(t)² / b(t) dt, t running
        /// from min to max and Q the first moment about the centroid (at c) of the part beyond t.
        /// </summary>
        private static double ShearArea(double[] b, double inertia, double c, double min, double max)
        {
            double h = (max - min) / shearstrips;
            if (h <= 0 || inertia <= 0)
                return 0;
            double q = 0, integral = 0;
            for (int i = shearstrips - 1; i >= 0; i--)
            {
                double t = min + (i + 0.5) * h;
                double qmid = q + b[i] * h / 2 * (t - c);
                q += b[i] * h * (t - c);
                if (b[i] > 1e-12)
                    integral += qmid * qmid / b[i] * h;
            }
            return integral > 0 ? inertia * inertia / integral : 0;
        }

        /// <summary>
        /// Torsion constant of one outline: with holes, a closed cell by Bredt, 4 A_m² t / s on the
        /// mid line (A_m, s the mean of the outer and inner areas and perimeters, t = A / s); else
        /// thin walls, (1/3)∫ t² dA with t the shortest chord through the point at 0°, 45°, 90°
        /// and 135° (Σ b t³ / 3 of its walls); neither above Saint-Venant's A⁴ / (4π² Ip) of the
        /// outline, exact for circles and ellipses and near for compact solids.
        /// </summary>
        private static double TorsionConstant(Vector2d[] p, List<Vector2d[]> holes)
        {
            double Perimeter(Vector2d[] q) => q.Select((v, i) => (q[(i + 1) % q.Length] - v).Length).Sum();
            PolygonIntegrals(p, out double a, out double sx, out double sy, out double ixx, out double iyy, out _);
            double saintvenant = a * a * a * a / (4 * Math.PI * Math.PI * Math.Abs(ixx + iyy - (sx * sx + sy * sy) / a));
            a = Math.Abs(a);
            if (holes.Count > 0)
            {
                double ah = holes.Sum(h => { PolygonIntegrals(h, out double ha, out _, out _, out _, out _, out _); return Math.Abs(ha); });
                double s = (Perimeter(p) + holes.Sum(Perimeter)) / 2;
                return Math.Min(saintvenant, (a + ah) * (a + ah) * (a - ah) / (s * s));
            }
            var directions = new[] { new Vector2d(1, 0), new Vector2d(0, 1), new Vector2d(Math.Sqrt(0.5), Math.Sqrt(0.5)), new Vector2d(Math.Sqrt(0.5), -Math.Sqrt(0.5)) };
            double Chord(Vector2d q, Vector2d d)
            {
                double before = double.MaxValue, after = double.MaxValue;
                for (int i = 0; i < p.Length; i++)
                {
                    Vector2d e = p[(i + 1) % p.Length] - p[i], w = p[i] - q;
                    double den = d.X * e.Y - d.Y * e.X, s = (w.X * e.Y - w.Y * e.X) / den, u = (w.X * d.Y - w.Y * d.X) / den;
                    if (Math.Abs(den) < 1e-12 || u < 0 || u > 1) continue;
                    if (s >= 0) after = Math.Min(after, s); else before = Math.Min(before, -s);
                }
                return before + after;
            }
            double ymin = p.Min(v => v.Y), h = (p.Max(v => v.Y) - ymin) / shearstrips, sum = 0;
            for (int i = 0; i < shearstrips; i++)
            {
                var cuts = ChordCuts(p, ymin + (i + 0.5) * h, false);
                for (int k = 0; k + 1 < cuts.Count; k += 2)
                    for (int m = 0; m < 40; m++)
                    {
                        double w = (cuts[k + 1] - cuts[k]) / 40, t = directions.Min(d => Chord(new Vector2d(cuts[k] + (m + 0.5) * w, ymin + (i + 0.5) * h), d));
                        sum += t * t * w * h / 3;
                    }
            }
            return Math.Min(saintvenant, sum);
        }

        /// <summary>
        /// Where the line at t (across y, or across x when alongx) crosses the polygon's edges, sorted.
        /// </summary>
        private static List<double> ChordCuts(Vector2d[] p, double t, bool alongx)
        {
            var cuts = new List<double>();
            for (int i = 0; i < p.Length; i++)
            {
                Vector2d p0 = p[i], p1 = p[(i + 1) % p.Length];
                double v0 = alongx ? p0.X : p0.Y, v1 = alongx ? p1.X : p1.Y;
                double u0 = alongx ? p0.Y : p0.X, u1 = alongx ? p1.Y : p1.X;
                if ((v0 <= t && v1 > t) || (v1 <= t && v0 > t))
                    cuts.Add(u0 + (t - v0) / (v1 - v0) * (u1 - u0));
            }
            cuts.Sort();
            return cuts;
        }

        /// <summary>
        /// Length of the polygon's inside on the line y = t (x = t when alongx).
        /// </summary>
        private static double ChordLength(Vector2d[] p, double t, bool alongx)
        {
            var cuts = ChordCuts(p, t, alongx);
            double length = 0;
            for (int i = 0; i + 1 < cuts.Count; i += 2)
                length += cuts[i + 1] - cuts[i];
            return length;
        }
    }
}

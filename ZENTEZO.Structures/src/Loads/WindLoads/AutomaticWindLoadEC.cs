using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.AutomaticLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;


namespace ZENTEZO.Structures.Loads.WindLoads
{
    /// <summary>
    /// Terrain categories of EN 1991-1-4, Table 4.1.
    /// </summary>
    public enum WindTerrainCategory
    {
        Zero,
        I,
        II,
        III,
        IV,
    }

    /// <summary>
    /// Wind load under the EC standard. It shares the angle handling of AutomaticWindLoad and keeps
    /// its own copy of the coefficient defaults.
    /// </summary>
    public class AutomaticWindLoadEC : AutomaticWindLoad
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticWindLoadEC(double angle) : base(angle)
        {
        }

        /// <summary>
        /// Create automatic service wind load based on select surfaces,wind direction to the structure
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {
            var direction = CalculateWindDirection();
            var surfaces = yapı.Shapes.OfType<SurfaceShape>().Where(s => s.ContainWindLoad).ToArray();
            if (surfaces.Length == 0) return;
            // Heights are taken from the lowest point of the surfaces (the ground).
            ground = surfaces.Min(s => CalculateExtents(s.BoundPoints)[0]);
            // The building's extent across the wind (b), its height (h), e = min(b, 2h) (EN
            // 1991-1-4, 7.2.2), its upwind face and depth along the wind (d), and the upwind edge
            // of its roofs.
            across = new Vector3d(-direction.Y, direction.X, 0);
            var points = surfaces.SelectMany(s => s.BoundPoints).ToArray();
            acrossmin = points.Min(p => p.Dot(across));
            acrossmax = points.Max(p => p.Dot(across));
            var h = CalculateExtents(points)[1] - ground;
            e = Math.Min(acrossmax - acrossmin, 2 * h);
            upwind = points.Min(p => p.Dot(direction));
            hd = h / (points.Max(p => p.Dot(direction)) - upwind);
            var roofs = surfaces.Where(IsRoof).SelectMany(s => s.BoundPoints).ToArray();
            roofedge = roofs.Length == 0 ? 0 : roofs.Min(p => p.Dot(direction));
            var normals = FindSurfacesContainWind(surfaces);
            for (int i = 0; i < surfaces.Length; i++)
                ApplyWindLoad(surfaces[i], normals[i], pattern, direction);
        }

        /// <summary>
        /// w = cs cd c qp(ze) on the surface (EN 1991-1-4, 5.2), ze its top above the ground; a
        /// positive w presses on the surface (against its outward normal b).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyWindLoad(SurfaceShape a, Vector3d b, LoadCaseStatic c, Vector3d d)
        {
            var q = Cs * PeakVelocityPressure(CalculateExtents(a.BoundPoints)[1] - ground);
            // In the surface's local 3 (its plane normal) the pressure acts against the outward normal.
            var sign = a.BestFitPlane.Normal.Dot(b) < 0 ? 1 : -1;
            // A roof takes its zones' loads.
            if (IsRoof(a))
            {
                foreach (var zone in CalculateRoofZones(a, b, d))
                {
                    var w = (float)(sign * q * zone.Item2);
                    if (w != 0 && zone.Item1.Length >= 3)
                        a.AddLoad(new FiniteElements.Loads.ShapeLoad.YayılıGroupLoad(c, LoadAddType.Automatic) { Points = zone.Item1, Loads = zone.Item1.Select(p => w).ToArray(), Load = w, Direction = YayılıLoadDirection.Local3 });
                }
                return;
            }
            // A wall along the wind takes the zones A (to e/5 from the upwind face), B (to e) and C
            // (EN 1991-1-4, 7.2.2(2), Figure 7.5).
            if (Math.Abs(b.Dot(d)) <= 0.001)
            {
                var zones = new[] { Tuple.Create("A", 0.0, e / 5), Tuple.Create("B", e / 5, e), Tuple.Create("C", e, double.MaxValue) };
                foreach (var zone in zones)
                {
                    var points = Clip(Clip(a.BoundPoints, d, upwind + zone.Item2, true), d, upwind + zone.Item3, false);
                    var w = (float)(sign * q * Interpolate(Walls[zone.Item1], WallRatios, hd));
                    if (points.Length >= 3)
                        a.AddLoad(new FiniteElements.Loads.ShapeLoad.YayılıGroupLoad(c, LoadAddType.Automatic) { Points = points, Loads = points.Select(p => w).ToArray(), Load = w, Direction = YayılıLoadDirection.Local3 });
                }
                return;
            }
            a.AddLoad(new FiniteElements.Loads.ShellLoads.SurfaceLoad(c, (float)(sign * q * CalculateCoefficient(a, b, d)), LoadAddType.Automatic, YayılıLoadDirection.Local3));
        }

        /// <summary>
        /// A surface sloping less than 75 degrees.
        /// </summary>
        static bool IsRoof(SurfaceShape a) => Math.Abs(a.BestFitPlane.Normal.Normalize().Z) > Math.Cos(75 * Math.PI / 180);

        /// <summary>
        /// The zones of a roof (outward normal b, wind along d) with their cpe,10, cut from its
        /// outline at the distances x along the wind from the edge the zones start at, and at
        /// e/4 from the building's sides: flat roofs (under 5 degrees, 7.2.3, sharp eaves) F, G
        /// (x under e/10), H (under e/2), I; faces of duopitch roofs (7.2.5) across the wind
        /// (θ = 0) facing it F, G, H from their eave, facing away J, I from the ridge; along the
        /// wind (θ = 90) F, G, H, I from the gable. Where the tables give a suction and a
        /// pressure, the suction.
        /// </summary>
        List<Tuple<Vector3d[], double>> CalculateRoofZones(SurfaceShape a, Vector3d b, Vector3d d)
        {
            var angle = Math.Acos(Math.Min(1, Math.Abs(b.Z))) * 180 / Math.PI;
            var slope = new Vector3d(b.X, b.Y, 0);
            bool across = angle >= 5 && Math.Abs(slope.Normalize().Dot(d)) >= Math.Cos(Math.PI / 4);
            bool leeward = across && slope.Dot(d) > 0;
            double start = across ? a.BoundPoints.Min(p => p.Dot(d)) : roofedge;
            double[] row(string zone) => angle < 5 ? FlatRoof[zone] : across ? DuopitchAcross[zone] : DuopitchAlong[zone];
            double cpe(string zone) => angle < 5 ? row(zone)[0] : Interpolate(row(zone), RoofAngles, angle);
            var zones = new List<Tuple<Vector3d[], double>>();
            var near = Clip(a.BoundPoints, d, start + e / 10, false);
            var far = Clip(a.BoundPoints, d, start + e / 10, true);
            if (leeward)
            {
                zones.Add(Tuple.Create(near, cpe("J")));
                zones.Add(Tuple.Create(far, cpe("I")));
                return zones;
            }
            zones.Add(Tuple.Create(Clip(near, this.across, acrossmin + e / 4, false), cpe("F")));
            zones.Add(Tuple.Create(Clip(near, this.across, acrossmax - e / 4, true), cpe("F")));
            zones.Add(Tuple.Create(Clip(Clip(near, this.across, acrossmin + e / 4, true), this.across, acrossmax - e / 4, false), cpe("G")));
            if (across)
                zones.Add(Tuple.Create(far, cpe("H")));
            else
            {
                zones.Add(Tuple.Create(Clip(far, d, start + e / 2, false), cpe("H")));
                zones.Add(Tuple.Create(Clip(far, d, start + e / 2, true), cpe("I")));
            }
            return zones;
        }

        /// <summary>
        /// The part of the polygon where p·axis is above (or below) the value (Sutherland-Hodgman).
        /// </summary>
        Vector3d[] Clip(Vector3d[] polygon, Vector3d axis, double value, bool above)
        {
            var result = new List<Vector3d>();
            for (int i = 0; i < polygon.Length; i++)
            {
                Vector3d p = polygon[i], q = polygon[(i + 1) % polygon.Length];
                double dp = (p.Dot(axis) - value) * (above ? 1 : -1), dq = (q.Dot(axis) - value) * (above ? 1 : -1);
                if (dp >= 0)
                    AddPoint(result, p);
                if (dp * dq < 0)
                    AddPoint(result, InterpolatePoint(p, q, dp / (dp - dq)));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Linear interpolation in the table's row over its columns (the roof angles 5, 15, 30,
        /// 45, 60, 75; the walls' h/d), beyond them the end values.
        /// </summary>
        static double Interpolate(double[] row, double[] columns, double x)
        {
            int i = Array.FindLastIndex(columns, c => c <= x);
            if (i < 0) return row[0];
            if (i == columns.Length - 1) return row[i];
            return row[i] + (row[i + 1] - row[i]) * (x - columns[i]) / (columns[i + 1] - columns[i]);
        }

        static readonly double[] RoofAngles = { 5, 15, 30, 45, 60, 75 };

        /// <summary>
        /// EN 1991-1-4, Table 7.2 (flat roofs, sharp eaves; zone I ±0.2) and Tables 7.4a (θ = 0)
        /// and 7.4b (θ = 90) of duopitch roofs at the angles RoofAngles: the cpe,10.
        /// </summary>
        static readonly Dictionary<string, double[]> FlatRoof = new Dictionary<string, double[]>
        {
            ["F"] = new[] { -1.8 }, ["G"] = new[] { -1.2 }, ["H"] = new[] { -0.7 }, ["I"] = new[] { -0.2 },
        };
        static readonly Dictionary<string, double[]> DuopitchAcross = new Dictionary<string, double[]>
        {
            ["F"] = new[] { -1.7, -0.9, -0.5, 0, 0.7, 0.8 },
            ["G"] = new[] { -1.2, -0.8, -0.5, 0, 0.7, 0.8 },
            ["H"] = new[] { -0.6, -0.3, -0.2, 0, 0.7, 0.8 },
            ["I"] = new[] { -0.6, -0.4, -0.4, -0.2, -0.2, -0.2 },
            ["J"] = new[] { -0.6, -1.0, -0.5, -0.3, -0.3, -0.3 },
        };
        static readonly Dictionary<string, double[]> DuopitchAlong = new Dictionary<string, double[]>
        {
            ["F"] = new[] { -1.6, -1.3, -1.1, -1.1, -1.1, -1.1 },
            ["G"] = new[] { -1.3, -1.3, -1.4, -1.4, -1.2, -1.2 },
            ["H"] = new[] { -0.7, -0.6, -0.8, -0.9, -0.8, -0.8 },
            ["I"] = new[] { -0.6, -0.5, -0.5, -0.5, -0.5, -0.5 },
        };

        /// <summary>
        /// EN 1991-1-4, Table 7.1: the cpe,10 of the zones A to E of vertical walls at h/d 0.25, 1
        /// and 5 (WallRatios).
        /// </summary>
        static readonly double[] WallRatios = { 0.25, 1, 5 };
        static readonly Dictionary<string, double[]> Walls = new Dictionary<string, double[]>
        {
            ["A"] = new[] { -1.2, -1.2, -1.2 }, ["B"] = new[] { -0.8, -0.8, -0.8 }, ["C"] = new[] { -0.5, -0.5, -0.5 },
            ["D"] = new[] { 0.7, 0.8, 0.8 }, ["E"] = new[] { -0.3, -0.5, -0.7 },
        };

        /// <summary>
        /// While loads are made: the horizontal across the wind, the building's extents across
        /// it, e, the upwind edge of the roofs and the upwind face (along the wind), and h/d.
        /// </summary>
        Vector3d across;
        double acrossmin, acrossmax, e, roofedge, upwind, hd;

        /// <summary>
        /// A wall facing the wind takes zone D's pressure, one facing away zone E's suction (EN
        /// 1991-1-4, Table 7.1, at the building's h/d).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateCoefficient(SurfaceShape a, Vector3d b, Vector3d c)
        {
            return Interpolate(Walls[b.Dot(c) < 0 ? "D" : "E"], WallRatios, hd);
        }

        /// <summary>
        /// The lowest and highest heights of the points.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double[] CalculateExtents(Vector3d[] a)
        {
            return new[] { a.Min(p => p.Z), a.Max(p => p.Z) };
        }

        /// <summary>
        /// qp(z) = [1 + 7 Iv(z)] ½ ρ vm(z)² in kN/m² (EN 1991-1-4, 4.5), vm = cr(z) vb, cr =
        /// kr ln(z/z0), kr = 0.19 (z0/0.05)^0.07, Iv = 1/ln(z/z0), z not below zmin, flat
        /// terrain (co = 1), air 1.25 kg/m³; z in m (the FE model's unit).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double PeakVelocityPressure(double z)
        {
            double z0 = TerrainZ0[(int)TerrainCategory], zmin = TerrainZmin[(int)TerrainCategory];
            double ln = Math.Log(Math.Max(z, zmin) / z0), vm = 0.19 * Math.Pow(z0 / 0.05, 0.07) * ln * Vb;
            return (1 + 7 / ln) * 0.5 * 1.25 * vm * vm / 1000;
        }

        /// <summary>
        /// The basic wind velocity vb (m/s, EN 1991-1-4, 4.2: cdir cseason vb,0).
        /// </summary>
        public double Vb { get; set; }

        /// <summary>
        /// The terrain category (EN 1991-1-4, Table 4.1).
        /// </summary>
        public WindTerrainCategory TerrainCategory { get; set; } = WindTerrainCategory.II;

        /// <summary>
        /// EN 1991-1-4, Table 4.1: the roughness length z0 and the least height zmin (m) of
        /// terrain categories 0 to IV.
        /// </summary>
        static readonly double[] TerrainZ0 = { 0.003, 0.01, 0.05, 0.3, 1.0 };
        static readonly double[] TerrainZmin = { 1, 1, 2, 5, 10 };

        /// <summary>
        /// Height of the ground (the lowest point of the wind surfaces) while loads are made.
        /// </summary>
        double ground;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddPoint(List<Vector3d> a, Vector3d b)
        {
            // A point repeating the last (or the first) is not added again.
            if (a.Count == 0 || ((a[a.Count - 1] - b).Length > 1e-9 && (a[0] - b).Length > 1e-9))
                a.Add(b);
        }

        /// <summary>
        /// The scalar selects a point between the two given vectors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector3d InterpolatePoint(Vector3d a, Vector3d b, double c)
        {
            return a + (b - a) * c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "EN 1991-1-4 vb=" + Vb + " " + TerrainCategory + " " + WindAngle;
        }

        /// <summary>
        /// The structural factor cs cd (EN 1991-1-4, 6.1), 1 by default.
        /// </summary>
        public double Cs = 1.0;
    }
}

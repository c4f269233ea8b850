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
            var w = Cs * CalculateCoefficient(a, b, d) * PeakVelocityPressure(CalculateExtents(a.BoundPoints)[1] - ground);
            // In the surface's local 3 (its plane normal) the pressure acts against the outward normal.
            var sign = a.BestFitPlane.Normal.Dot(b) < 0 ? 1 : -1;
            a.AddLoad(new FiniteElements.Loads.ShellLoads.SurfaceLoad(c, (float)(sign * w), LoadAddType.Automatic, YayılıLoadDirection.Local3));
        }

        /// <summary>
        /// A surface facing the wind takes the pressure Cfdik (EN 1991-1-4, Table 7.1, zone D:
        /// +0.7 to +0.8), the others the suction Cfparalel (zones C and E: -0.5).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateCoefficient(SurfaceShape a, Vector3d b, Vector3d c)
        {
            return b.Dot(c) < -0.001 ? Cfdik : -Cfparalel;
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
        }

        /// <summary>
        /// The scalar selects a point between the two given vectors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector3d InterpolatePoint(Vector3d a, Vector3d b, double c)
        {
            return default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "EN 1991-1-4 vb=" + Vb + " " + TerrainCategory + " " + WindAngle;
        }

        /// <summary>
        /// Same defaults as the ASCE class, 1.0, 0.7 and 0.5. Changing one class does not change
        /// the other.
        /// </summary>
        public double Cs = 1.0;
        public double Cfdik = 0.7;
        public double Cfparalel = 0.5;
    }
}

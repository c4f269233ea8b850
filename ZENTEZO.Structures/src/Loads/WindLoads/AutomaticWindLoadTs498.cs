using System;
using System.Linq;
using System.Collections.Generic;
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
    /// Wind load under TS498. Pressure varies with height through the paired H and P arrays, not
    /// through single coefficients: by default TS 498 Table 5, 0.5, 0.8, 1.1 and 1.3 kN/m² from
    /// 0, 8, 20 and 100 m.
    /// </summary>
    public class AutomaticWindLoadTS498 : AutomaticWindLoad
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticWindLoadTS498(double angle) : base(angle)
        {
        }

        /// <summary>
        /// Create automatic service wind load based on select surfaces,wind direction to the structure
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {
            var direction = CalculateWindDirection();
            var surfaces = yapı.Shapes.OfType<SurfaceShape>().Where(s => s.AutomaticDetectionWind || s.ContainWindLoad).ToArray();
            var normals = FindSurfacesContainWind(surfaces);
            for (int i = 0; i < surfaces.Length; i++)
                if (IsSurfaceLoaded(surfaces[i], normals[i]))
                    ApplyWindLoad(surfaces[i], normals[i], pattern, direction);
        }

        /// <summary>
        /// Decides per surface, against the wind direction, whether the surface takes load at all
        /// before any zone splitting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsSurfaceLoaded(SurfaceShape a, Vector3d b)
        {
            return a.ContainWindLoad && CalculateCoefficient(a, b, CalculateWindDirection()) != 0;
        }

        /// <summary>
        /// w = cp q on the surface, q the mean of the height zones' pressures over its area; a
        /// positive w presses on the surface (against its outward normal).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyWindLoad(SurfaceShape a, Vector3d b, LoadCaseStatic c, Vector3d d)
        {
            double force = 0;
            for (int i = 0; i < H.Length; i++)
            {
                var top = i + 1 < H.Length ? H[i + 1] : double.MaxValue;
                force += Area(ClipPoints(a.BoundPoints, H[i], top, P[i])) * P[i];
            }
            var w = CalculateCoefficient(a, b, d) * force / Area(a.BoundPoints);
            // In the surface's local 3 (its plane normal) the pressure acts against the outward normal.
            var sign = a.BestFitPlane.Normal.Dot(b) < 0 ? 1 : -1;
            a.AddLoad(new FiniteElements.Loads.ShellLoads.SurfaceLoad(c, (float)(sign * w), LoadAddType.Automatic, YayılıLoadDirection.Local3));
        }

        /// <summary>
        /// One point array per zone of H, so each zone can be loaded with its own pressure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector3d[][] SplitIntoZones(Vector3d[] a)
        {
            return H.Select((h, i) => ClipPoints(a, h, i + 1 < H.Length ? H[i + 1] : double.MaxValue, P[i])).ToArray();
        }

        /// <summary>
        /// TS 498, closed buildings: walls facing the wind +0.8, the others -0.4; roofs of slope
        /// α facing the wind 1.2 sin α - 0.4, the others -0.4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateCoefficient(SurfaceShape a, Vector3d b, Vector3d c)
        {
            var facing = b.Dot(c) < -0.001;
            var slope = Math.Acos(Math.Min(1, Math.Abs(b.Normalize().Dot(Vector3d.UnitZVector))));
            if (slope > 89.9 * Math.PI / 180)
                return facing ? 0.8 : -0.4;
            return facing ? 1.2 * Math.Sin(slope) - 0.4 : -0.4;
        }

        /// <summary>
        /// The part of the outline between the heights b and c (Sutherland-Hodgman against the
        /// two horizontal planes); d, the zone's pressure, does not change the outline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector3d[] ClipPoints(Vector3d[] a, double b, double c, double d)
        {
            Vector3d[] clip(Vector3d[] points, double z, bool above)
            {
                var list = new List<Vector3d>();
                for (int i = 0; i < points.Length; i++)
                {
                    Vector3d p = points[i], q = points[(i + 1) % points.Length];
                    bool pin = above ? p.Z >= z : p.Z <= z, qin = above ? q.Z >= z : q.Z <= z;
                    if (pin) AddPoint(list, p);
                    if (pin != qin) AddPoint(list, InterpolatePoint(p, q, z));
                }
                return list.ToArray();
            }
            return clip(clip(a, b, true), c, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddPoint(List<Vector3d> a, Vector3d b)
        {
            if (a.Count == 0 || !a[a.Count - 1].Equals(b))
                a.Add(b);
        }

        /// <summary>
        /// The point of the segment a-b at the height c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector3d InterpolatePoint(Vector3d a, Vector3d b, double c)
        {
            return a + (b - a) * ((c - a.Z) / (b.Z - a.Z));
        }

        /// <summary>
        /// Area of a plane polygon.
        /// </summary>
        static double Area(Vector3d[] points)
        {
            var sum = new Vector3d(0, 0, 0);
            for (int i = 0; i < points.Length; i++)
                sum += Vector3d.CrossProduct(points[i], points[(i + 1) % points.Length]);
            return sum.Length / 2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "TS498 " + WindAngle;
        }

        /// <summary>
        /// Heights and pressures are meant as parallel arrays, where index i of one goes with index
        /// i of the other. Keep their lengths equal.
        /// </summary>
        double[] heights = { 0, 8, 20, 100 };
        double[] pressures = { 0.5, 0.8, 1.1, 1.3 };

        public double[] H
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return heights;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                heights = value;
            }
        }

        public double[] P
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return pressures;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                pressures = value;
            }
        }
    }
}

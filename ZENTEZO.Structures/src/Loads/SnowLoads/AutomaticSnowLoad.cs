using System;
using System.Linq;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.AutomaticLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Loads.SnowLoads
{
    /// <summary>
    /// Base for the snow standards. It holds the ground snow value Pk, the drift switch and the
    /// half-load direction shared by all of them.
    /// </summary>
    public abstract partial class AutomaticSnowLoad : AutomaticLoad
    {
        public float Pk
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return pk;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                pk = value;
            }
        }
        /// <summary>
        /// The backing field starts false, so drift is off until it is set.
        /// </summary>
        public bool IsBirikimUygula
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return isBirikimUygula;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                isBirikimUygula = value;
            }
        }
        public SnowHalfLoadDirection HalfLoadDirection
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return halfLoadDirection;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                halfLoadDirection = value;
            }
        }

        /// <summary>
        /// Selects from the given surfaces those that take snow. The result is a subset of the
        /// input array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected SurfaceShape[] FindSurfacesContainSnow(SurfaceShape[] surfaces)
        {
            // Found by the slope (a roof, not a wall, under 90 degrees) or, without automatic
            // detection, by the surface's own flag.
            return surfaces.Where(s => s.AutomaticDetectionSnow ? CalculateSlopeAngle(s) < 89.9 : s.ContainSnowLoad).ToArray();
        }

        float pk;
        bool isBirikimUygula = false;
        /// <summary>
        /// Static so that drift checks can use it without an instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double CalculateSlopeAngle(SurfaceShape a)
        {
            // The angle of the surface to the horizontal, in degrees (0 to 90), from its normal.
            var normal = a.BestFitPlane.Normal.Normalize();
            return Math.Acos(Math.Min(1, Math.Abs(normal.Dot(Vector3d.UnitZVector)))) * 180 / Math.PI;
        }

        /// <summary>
        /// Tests each surface in the first array against the whole set in the second to find drift
        /// pairs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SnowDriftInfo[] FindSnowDriftedSurfaces(SurfaceShape[] testsurface, SurfaceShape[] allsurface)
        {
            // A snow surface takes drift from each neighbour that rises above it from their common
            // edge (a valley, or a wall or higher roof standing on its edge).
            var infos = new System.Collections.Generic.List<SnowDriftInfo>();
            foreach (var a in testsurface)
                foreach (var c in allsurface.Where(c => c != a && AreSurfacesAdjacent(a, c)))
                {
                    var edge = CommonPoints(a, c);
                    var middle = (edge[0] + edge[1]) * 0.5;
                    if (CheckDrift(a, Vector3d.CenterPoint(c.BoundPoints) - middle, c))
                        infos.Add(new SnowDriftInfo { Surface1 = a, Surface2 = c, Edge = edge });
                }
            return infos.ToArray();
        }

        /// <summary>
        /// Whether the two outlines share a stretch of edge (two points apart lying on both).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool AreSurfacesAdjacent(SurfaceShape a, SurfaceShape b)
        {
            return CommonPoints(a, b) != null;
        }

        /// <summary>
        /// The two farthest apart of the corners of either outline that lie on the other's outline
        /// (to the surface's drift tolerance); null when there are not two such points apart.
        /// </summary>
        static Vector3d[] CommonPoints(SurfaceShape a, SurfaceShape b)
        {
            double tolerance = a.karbirikimtoleransı;
            bool on(SurfaceShape s, Vector3d p) => Enumerable.Range(0, s.EdgeCount).Any(i =>
            {
                Vector3d q = s.BoundPoints[i], qr = s.BoundPoints[(i + 1) % s.EdgeCount] - q;
                return (p - (q + qr * Math.Max(0, Math.Min(1, (p - q).Dot(qr) / qr.Dot(qr))))).Length < tolerance;
            });
            var common = a.BoundPoints.Where(p => on(b, p)).Concat(b.BoundPoints.Where(p => on(a, p))).ToArray();
            var pair = common.SelectMany(p => common.Select(q => new[] { p, q })).OrderByDescending(e => (e[1] - e[0]).Length).FirstOrDefault();
            return pair != null && (pair[1] - pair[0]).Length > tolerance ? pair : null;
        }

        /// <summary>
        /// Static. It takes a direction vector between the two surfaces, so the order of the two
        /// surfaces matters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckDrift(SurfaceShape a, Vector3d b, SurfaceShape c)
        {
            // Looking from the common edge along b into c, c rises above a's plane (the angle
            // between them is open upwards).
            var up = a.BestFitPlane.Normal.Normalize();
            if (up.Dot(Vector3d.UnitZVector) < 0)
                up = -up;
            return b.Normalize().Dot(up) > a.karbirikimtoleransı;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected SnowDriftInfo FindDriftInfo(SurfaceShape surface, SnowDriftInfo[] infos)
        {
            return infos?.FirstOrDefault(i => i.Surface1 == surface);
        }

        /// <summary>
        /// The drifts on the snow surfaces, when drift is on (IsBirikimUygula); else null.
        /// </summary>
        protected SnowDriftInfo[] FindDrifts(FiniteElements.FeStructure yapı, SurfaceShape[] surfaces)
        {
            return IsBirikimUygula ? FindSnowDriftedSurfaces(surfaces, yapı.Shapes.OfType<SurfaceShape>().ToArray()) : null;
        }

        /// <summary>
        /// Puts the snow load s (per plan area) on the surface: uniform, or with its drift c as a
        /// load varying over the surface's corners.
        /// </summary>
        protected void AddSnowLoad(SurfaceShape a, LoadCaseStatic b, SnowDriftInfo c, double s)
        {
            if (c == null)
            {
                if (s > 0)
                    a.AddLoad(new FiniteElements.Loads.ShellLoads.SurfaceLoad(b, (float)s, LoadAddType.Automatic, YayılıLoadDirection.GravityProjected));
                return;
            }
            var loads = a.BoundPoints.Select(p => (float)s).ToArray();
            c.ModifyLoad(this, a.BoundPoints, a.BestFitPlane.Normal, loads, Pk);
            a.AddLoad(new FiniteElements.Loads.ShapeLoad.YayılıGroupLoad(b, LoadAddType.Automatic) { Points = a.BoundPoints, Loads = loads, Load = loads.Max(), Direction = YayılıLoadDirection.GravityProjected });
        }

        /// <summary>
        /// The surfaces of the structure that take snow.
        /// </summary>
        protected SurfaceShape[] GetSnowSurfaces(FiniteElements.FeStructure yapı)
        {
            return FindSurfacesContainSnow(yapı.Shapes.OfType<SurfaceShape>().ToArray());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected AutomaticSnowLoad() : base()
        {
        }
        /// <summary>
        /// Starts as X, so half loads run along X unless changed.
        /// </summary>
        SnowHalfLoadDirection halfLoadDirection = SnowHalfLoadDirection.X;
    }
}

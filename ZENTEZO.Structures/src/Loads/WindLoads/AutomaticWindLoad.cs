/*
 * Base of the automatic wind loads: it turns WindAngle into a horizontal unit wind direction and
 * gives each wind surface an outward normal, turned away from the mean of all their corners. The
 * subclasses compare these normals with the direction to tell faces toward the wind from faces
 * away from it and to sign the pressures.
 */
using System;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.AutomaticLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;

namespace ZENTEZO.Structures.Loads.WindLoads
{
    public abstract class AutomaticWindLoad : AutomaticLoad
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticWindLoad(double angle) : base()
        {
            windAngle = angle;
        }

        /// <summary>
        /// The horizontal direction the wind blows to, at WindAngle degrees from X.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Graphics.Vector3d CalculateWindDirection()
        {
            // Degrees to radians; for example, 90 gives about (0, 1, 0), which is wind along +Y.
            var a = WindAngle * Math.PI / 180;
            return new Graphics.Vector3d(Math.Cos(a), Math.Sin(a), 0);
        }

        public double WindAngle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return windAngle;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                windAngle = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected Graphics.Vector3d[] FindSurfacesContainWind(SurfaceShape[] surfaces)
        {
            // The outward normal of each surface: its plane's normal turned away from the middle
            // of all the surfaces.
            var middle = FindMainDirection(surfaces.SelectMany(s => s.BoundPoints).ToArray());
            return surfaces.Select(s =>
            {
                var normal = s.BestFitPlane.Normal.Normalize();
                var center = FindMainDirection(s.BoundPoints);
                // Example: all corners centred at the origin and a wall whose corners average (5,
                // 0, 0) with plane normal (-1, 0, 0) give (5, 0, 0)·(-1, 0, 0) = -5, so the normal
                // flips to (1, 0, 0).
                return (center - middle).Dot(normal) < 0 ? normal * -1 : normal;
            }).ToArray();
        }

        /// <summary>
        /// The middle (mean) of the points.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Graphics.Vector3d FindMainDirection(Graphics.Vector3d[] a)
        {
            // A plain mean of the corners, not an area centroid, so a corner listed in several
            // outlines counts once for each listing.
            var sum = new Graphics.Vector3d(0, 0, 0);
            foreach (var p in a) sum += p;
            return sum * (1.0 / a.Length);
        }

        /// <summary>
        /// 0 by default, which is wind along +X.
        /// </summary>
        double windAngle = 0;
    }
}

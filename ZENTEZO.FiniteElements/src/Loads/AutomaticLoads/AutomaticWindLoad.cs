/*
 * Wind-load base type that holds a direction vector and an angle as settable properties, which the
 * constructor leaves at their defaults.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Loads.AutomaticLoads
{
    public abstract class AutomaticWindLoad : AutomaticLoad
    {
        public AutomaticWindLoad(double angle)
        {

        }

        public Vector3d WindDirection { get; set; }
        public double WindAngle { get; set; }

        protected Vector3d[] FindSurfacesContainWind(SurfaceShape[] surfaces)
        {
            return null;
        }

        /// <summary>
        /// Returns the last point of the array; an empty array throws IndexOutOfRangeException.
        /// </summary>
        private Vector3d center(Vector3d[] points)
        {
            return points[points.Length - 1];
        }
    }
}

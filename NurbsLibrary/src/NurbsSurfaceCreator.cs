/*
 * Static factories for cylinder, sphere, extruded and revolved surfaces. Each one returns null
 * regardless of its arguments.
 */
using ZENTEZO.Graphics;

namespace NurbsLibrary
{
    public static class NurbsSurfaceCreator
    {
        public static NurbSurface CreateCylinder(Vector3d center, Vector3d uaxis, Vector3d vaxis, double r1, double r2, double h)
        {
            return null;
        }

        public static NurbSurface CreateSphere(Vector3d center, double r)
        {
            return null;
        }

        /// <summary>
        /// Takes raw NurbsCurveData rather than a NurbsCurve, so callers pass the data object
        /// directly.
        /// </summary>
        public static NurbSurface extrudedSurface(Vector3d axis, double length, NurbsCurveData profile)
        {
            return null;
        }


        public static NurbSurface revolvedSurface(NurbsCurveData profile, Vector3d center, Vector3d axis, double theta)
        {
            return null;
        }
    }
}

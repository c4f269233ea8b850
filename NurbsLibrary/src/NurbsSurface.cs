/*
 * Surface data holds two degrees, two knot vectors and a jagged weight grid, and NurbSurface wraps
 * that data for evaluation at (u, v). Constructors ignore their arguments, ControlData returns
 * true, and point and surfacePointGivenNM return default(Vector3d).
 */
using ZENTEZO.Graphics;

namespace NurbsLibrary
{
    public class NurbsSurfaceData
    {
        public int degreeU;
        public int degreeV;

        public double[] knotsU;
        public double[] knotsV;
        /// <summary>
        /// Jagged array, so each row can have its own length.
        /// </summary>
        public double[][] Weight;
    
        /// <summary>
        /// The controlpoints argument has no matching field and is dropped along with the other
        /// arguments.
        /// </summary>
        public NurbsSurfaceData(int degreeu, int degreev, double[] knotsu, double[] knotsv, Vector3d[][] controlpoints, double[][] weights)
        {

        }

        public bool ControlData()
        {
            return true;
        }
    }
    public class NurbSurface
    {
        public NurbsSurfaceData _data;

        public NurbSurface(NurbsSurfaceData data)
        {
        }

        public Vector3d point(double u, double v)
        {
            return default(Vector3d);
        }

        private Vector3d surfacePointGivenNM(int n, int m, NurbsSurfaceData surface, double u, double v)
        {
            return default(Vector3d);
        }
    }
}

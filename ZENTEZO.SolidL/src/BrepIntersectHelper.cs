using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL
{
    public static class BrepIntersectHelper
    {
        /// <summary>
        /// Intersects a plane with an elips curve
        /// </summary>
        /// <param name="_eliptBase">Elips curve</param>
        /// <param name="_plane">Plane</param>
        public static ZENTEZO.Graphics.Vector3d[] IntersectPlaneElips(Curves3dBase _eliptBase, ZENTEZO.Graphics.PlaneD _plane)
        {
            // The result is the ellipse sampled at 100 intervals. _plane does not filter these
            // points.
            var pnt3 = _eliptBase.GetMeshPoints(101);


            return pnt3;

        }
    }
}

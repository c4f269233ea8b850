/*
 * Finds where a truss frame should be aligned against a pick ray at a given Z plane.
 */
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    /// <summary>
    /// finds alingpoints for truss object
    /// </summary>
    public class TrussAlinger
    {
        /// <summary>
        /// finds alignpoint
        /// </summary>
        /// <param name="element"></param>
        /// <param name="ray"></param>
        /// <param name="alingtype"></param>
        /// <param name="zcoord"></param>
        /// <returns></returns>
        static Vector3d? FindAlingPoint(Frame element, RayD ray, TrussAlingType alingtype, double zcoord)
        {
            // A negative ray parameter at zcoord returns null for every align type.
            double scale = ray.GetScaleAtPlaneZ(zcoord);
            if (scale < 0)
            {
                return null;
            }
            switch (alingtype)
            {
                // M1 and M2 return the frame's start or end point without using the ray.
                case TrussAlingType.M1:

                    return element.Points[0];
                case TrussAlingType.M2:
                    return element.Points[1];
                // M3 returns the ray point at zcoord only when that parameter lies strictly
                // between the parameters at the frame's two end heights, in either order. Example:
                // end parameters 2 and 5 with zcoord at 3 give ray.GetPoint(3), while 5 or 6 give
                // null.
                case TrussAlingType.M3:
                    Vector3d p1 = element.Points[0];
                    Vector3d p2 = element.Points[1];
                    double scale1 = ray.GetScaleAtPlaneZ(p1.Z);
                    double scale2 = ray.GetScaleAtPlaneZ(p2.Z);
                    if (scale1 < scale && scale < scale2)
                    {
                        return ray.GetPoint(scale);
                    }
                    if (scale2 < scale && scale < scale1)
                    {
                        return ray.GetPoint(scale);
                    }
                    break;
            }
            return null;

        }

        /// <summary>
        /// sets alignpoint for truss object
        /// </summary>
        /// <param name="truss"></param>
        public static void SetAlingPoint(Truss truss)
        {

        }

        /// <summary>
        /// sets alignpoint for truss object
        /// </summary>
        /// <param name="truss"></param>
        public static void SetAlingPoint(Truss2 truss)
        {

        }


    }
}

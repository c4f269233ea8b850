using System;
using CoreApi.Design;

namespace SectionDesigner.Calculater
{
    /// <summary>
    /// Properties of a cross-section as SectionCalculater works them out from its outlines and
    /// holes, in the units of the coordinates: area, centroid (X, Y), second moments about the
    /// centroidal x (Ix) and y (Iy) axes, torsion constant, shear areas, and the distances from the
    /// centroid to the outermost fibres (ey along y, ez along x).
    /// </summary>
    public class SectionProperties
    {
        public float A;

        public double X;

        public double Y;

        public double Ix;

        public double Iy;

        public double J;

        /// <summary>
        /// Product of inertia about the centroidal axes.
        /// </summary>
        public double Ixy;

        /// <summary>
        /// Principal second moments (I1 the larger), and the angle (radians) from the x axis to the
        /// axis of I1.
        /// </summary>
        public double I1, I2, PrincipalAngle;

        /// <summary>
        /// Plastic moduli for bending about the x and y axes.
        /// </summary>
        public double Wplx, Wply;

        /// <summary>
        /// Shear area for shear along x.
        /// </summary>
        public double ShearAreaLocalX;

        /// <summary>
        /// Shear area for shear along y.
        /// </summary>
        public double ShearAreaLocalY;

        public double eymin;

        public double eymax;

        public double ezmin;

        public double ezmax;

        /// <summary>
        /// The area (A).
        /// </summary>
        public double Area => A;

        /// <summary>
        /// Radius of gyration: about the x axis for Left, about the y axis for Right (Side2).
        /// </summary>
        public float GetInertiaRadius(SideOption side)
        {
            if (A <= 0)
                return 0;
            return (float)Math.Sqrt((side == SideOption.Left ? Ix : Iy) / A);
        }
    }
}

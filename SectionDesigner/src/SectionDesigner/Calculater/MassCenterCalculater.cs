/*
 * Types for a section's centre of mass: MassCenterResult holds centre coordinates Xg, Yg and area,
 * and PolygonResult holds one polygon's first moments Mx, My, area and centroid.
 */
using ZENTEZO.Graphics;

namespace SectionDesigner.Calculater
{
    public class MassCenterCalculater
    {
        public static MassCenterResult Calculate(GeometricSection section)
        {
            MassCenterResult res = new MassCenterResult();
            return res;
        }
        /// <summary>
        /// Each inner array is one outline, and holes lists outlines kept apart from Points.
        /// </summary>
        public static MassCenterResult Calculate(Vector2d[][] Points, Vector2d[][] holes)
        {
            MassCenterResult res = new MassCenterResult();
            return res;
        }
    }
    public class MassCenterResult
    {
        public double Xg;
        public double Yg;
        public double Area;
    }
    public class PolygonResult
    {
        public double Mx;
        public double My;
        public double Area;
        public double Xcg;
        public double Ycg;
        public void Calculate(Vector2d[] Points) { }
    }
}

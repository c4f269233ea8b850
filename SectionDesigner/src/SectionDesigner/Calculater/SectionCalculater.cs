using System.Collections.Generic;
using System.Linq;
using SectionDesigner.Design;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;

namespace SectionDesigner.Calculater
{
    public partial class SectionCalculater
    {
        public static SectionProperties CalculateProperties(GeometricSection section,CalculateMetric current,CalculateMetric result)
        {
           return CalculateSimpleproperties(section.GetSectionShapeData(ModelingInfo.SectionPolygonPointsType.HighQuality), MetricScale(current, result));
        }
        internal static SectionProperties CalculateSimpleproperties(ShapeSectionGraphicsData data, double çarpan)
        {
            return CalculateShapeProperties(data, çarpan);
        }
        /// <summary>
        /// The shear areas for shear along x and along y of the shape scaled by çarpan.
        /// </summary>
        private static void calculate_sheararea(GeometricSection section, ShapeSectionGraphicsData data, double çarpan, out double Areavx, out double Areavy)
        {
            var p = CalculateShapeProperties(data, çarpan);
            Areavx = p.ShearAreaLocalX;
            Areavy = p.ShearAreaLocalY;
        }
        private static SectionPolygon createcalculationpolygon(Vector2d[] points, double çarpan)
        {
            return new SectionPolygon(points.Select(v => v * çarpan).ToArray());
        }

        /// <summary>
        /// Works out the section's values (in the result metric) and puts them in the section's
        /// own values as the tables name them: Y-named ones about the section's x axis (the major
        /// axis of an I, h along y), Z-named ones about its y axis; ShearAreaZ is the area for shear
        /// along y (the web), ShearAreaY along x (the flanges).
        /// </summary>
        public static SectionProperties CalculateAndAssing(GeometricSection section,CalculateMetric current,CalculateMetric result)
        {
            var p = CalculateProperties(section, current, result);
            section.Area = p.A;
            section.MomentOfInertiaY = (float)p.Ix;
            section.MomentOfInertiaZ = (float)p.Iy;
            section.ElasticModulusY = (float)(p.Ix / System.Math.Max(p.eymax, p.eymin));
            section.ElasticModulusZ = (float)(p.Iy / System.Math.Max(p.ezmax, p.ezmin));
            section.RadiusOfGyrationY = p.GetInertiaRadius(CoreApi.Design.SideOption.Left);
            section.RadiusOfGyrationZ = p.GetInertiaRadius(CoreApi.Design.SideOption.Right);
            section.PlasticModulusY = (float)p.Wplx;
            section.PlasticModulusZ = (float)p.Wply;
            section.ShearAreaY = (float)p.ShearAreaLocalX;
            section.ShearAreaZ = (float)p.ShearAreaLocalY;
            section.ProductOfInertia = (float)p.Ixy;
            section.TorsionConstant = (float)p.J;
            return p;
        }
    }

    public class SectionPolygon
    {
        public SectionPolygon(Vector2d[] points)
        {
            Points = points;
        }

        Vector2d[] points;
        public Vector2d[] Points { get => points; set { points = value; ResetProperties(); } }
        public virtual void Calculate()
        {
            props = SectionCalculater.CalculatePolygonProperties(new List<Vector2d[]> { points }, new List<Vector2d[]>());
        }
        protected void ResetProperties()
        {
            props = null;
        }

        SectionProperties props;
        /// <summary>
        /// The polygon's values, worked out on first reading after its points are set.
        /// </summary>
        public SectionProperties Properties
        {
            get { if (props == null) Calculate(); return props; }
            set { props = value; }
        }

        public static SectionProperties Calculate(SectionPolygon[] Polygon, SectionPolygon[] HolePolygon)
        {
            return SectionCalculater.CalculatePolygonProperties(Polygon.Select(p => p.Points).ToList(), (HolePolygon ?? new SectionPolygon[0]).Select(p => p.Points).ToList());
        }
        /// <summary>
        /// This always returns true, so a check on it never excludes a polygon.
        /// </summary>
        public bool IsCalculatable
        {
            get
            {
                return true;
            }
        }

    }
}

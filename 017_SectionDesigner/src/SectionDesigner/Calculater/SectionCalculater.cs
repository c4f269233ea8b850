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
        /// C# requires every out parameter to be assigned before returning. Both shear areas are
        /// set to 0 first, and callers see 0 unless later code writes them.
        /// </summary>
        private static void calculate_sheararea(GeometricSection section, ShapeSectionGraphicsData data, double çarpan, out double Areavx, out double Areavy)
        {
            Areavx = 0;
            Areavy = 0;
        }
        private static SectionPolygon createcalculationpolygon(Vector2d[] points, double çarpan)
        {
            return null;
        }

        public static SectionProperties CalculateAndAssing(GeometricSection section,CalculateMetric current,CalculateMetric result)
        {
            return null;
        }
    }

    public class SectionPolygon
    {
        public SectionPolygon(Vector2d[] points)
        {
        }

        public Vector2d[] Points { get => null; set { } }
        public virtual void Calculate()
        {
        }
        protected void ResetProperties()
        {
        }

        SectionProperties props;
        public SectionProperties Properties
        {
            get { return null; }
            set { }
        }

        public static SectionProperties Calculate(SectionPolygon[] Polygon, SectionPolygon[] HolePolygon)
        {
            return null;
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

/*
 * Models a solid rectangle of width B and height H. Its bound and drawn outline come straight from
 * B and H, and the static Rectangle helper supplies the polygon for the graphics region.
 * AssingManuelSectionProperty drops the shape and zeroes the computed properties. Design queries
 * return null, zero or default.
 */
using CoreApi.Design.SectionClass;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public partial class RectangleSection : GeometricSection
    {
        internal RectangleSection()
        {
            B = 0;
            H = 0;
        }

        /// <summary>
        /// Runs UpdateSectionMeshanicalProperty after B and H are set, so that call sees the new
        /// dimensions. The internal constructor skips it.
        /// </summary>
        public RectangleSection(float b, float h)
        {
            B = b;
            H = h;
            UpdateSectionMeshanicalProperty();
        }
        public override SectionFeMeshInfo[] GetFeMeshInfos()
        {
           return null;
        }


        public float B { get; set; }

        public float H { get; set; }

        public override void AssingManuelSectionProperty()
        {
            // IXX and WarpingConstant are not reset here.
            if (Shape != null) Shape.Dispose();
            Shape = null;

            this.SectionPropertis.Area = 0;

            this.SectionPropertis.ShearY = 0;
            this.SectionPropertis.ShearZ = 0;

            this.SectionPropertis.IYY = 0;
            this.SectionPropertis.IZZ = 0;

            this.SectionPropertis.Dy = 0;
            this.SectionPropertis.Dz = 0;

            this.SectionPropertis.PlasticModulusY = 0;
            this.SectionPropertis.PlasticModulusZ = 0;
            this.SectionPropertis.ElasticModulusY = 0;
            this.SectionPropertis.ElasticModulusZ = 0;

            this.SectionPropertis.Dy = 0;
            this.SectionPropertis.Dz = 0;
        }

        public override string ToString()
        {
            // B = 300 and H = 500 give "Rectangle 300x500".
            return "Rectangle " + B + "x" + H;
        }

        /// <summary>
        /// B wide and H high, centred on the origin.
        /// </summary>
        public override SectionBound GetBound()
        {
            // B = 300 and H = 500 give −150 to 150 across and −250 to 250 up. Dividing by 2.0
            // keeps the halves in double.
            return new SectionBound(-B / 2.0, B / 2.0, -H / 2.0, H / 2.0);
        }

        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            // The type argument is not used, so every polygon type gets the same outline.
            return new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(Rectangle(B, H), 0));
        }

        /// <summary>
        /// The closed outline (five points, counter-clockwise) of a b x h rectangle centred on the
        /// origin.
        /// </summary>
        internal static Vector2d[] Rectangle(double b, double h)
        {
            // The fifth point repeats the first. b = 2 and h = 4 give (−1,−2), (1,−2), (1,2),
            // (−1,2), (−1,−2).
            return new[] { new Vector2d(-b / 2, -h / 2), new Vector2d(b / 2, -h / 2), new Vector2d(b / 2, h / 2), new Vector2d(-b / 2, h / 2), new Vector2d(-b / 2, -h / 2) };
        }

        public override string SectionName { get; set; }


        protected override void UpdateName()
        {
            // B = 300 and H = 500 give "VSH 300x500".
            SectionName = $"VSH {B}x{H}";
        }

        public override  string ConvertToString()
        {
            return $@"type rectangle
name {SectionName}
b {B}
h {H}";
        }

        public override float GetMinThicknes()
        {
            return 0;
        }

        public override float GetMaxThicknes()
        {
            // Reports H as the maximum thickness and 0 as the minimum.
            return H;
        }

        public override AiscSectionClass GetAiscSectionClass(FrameMaterial material)
        {
            return null;
        }

        public override double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr)
        {
            return 0;
        }

        public override void GetEcBucklingCurve(FrameSteelMaterial material, out BucklingCurveEc eksen2, out BucklingCurveEc eksen3)
        {
            eksen2 = default;
            eksen3 = default;
        }
    }
}

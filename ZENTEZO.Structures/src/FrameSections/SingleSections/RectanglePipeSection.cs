/*
 * Models a hollow rectangular tube, B wide and H deep, with wall thickness t, outer corner radius
 * r1 and inner corner radius r2. The constructor sets all five dimensions before calling
 * RefreshSectionAndStrand. The shape is an outer rounded rectangle with one hole inset by t on
 * every side. The corner radii are dropped for WithoutCornerRadius, and each corner gets 4 chords
 * for LowQuality or Preview and 16 otherwise. The name gives H, B and t in inches. The Eurocode
 * c/t pairs treat each wall as an internal part.
 */
using UnitConversionLib;
using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using CoreApi.Design.SectionClass;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public partial class RectanglePipeSection : GeometricSection
    {
        public RectanglePipeSection()
            : base()
        {
        }

        public RectanglePipeSection(float B, float H, float t, float r1, float r2)
            : base()
        {
            this.B = B;
            this.H = H;
            this.t = t;
            this.r1 = r1;
            this.r2 = r2;
            // This call comes after all five dimensions are assigned, so the refresh sees the
            // complete section.
            this.RefreshSectionAndStrand();
        }

        public float B { get; set; }
        public float H { get; set; }
        public float t { get; set; }
        /// <summary>
        /// Returns t unchanged, with no reduction applied to the wall.
        /// </summary>
        public float t_design
        {

            get
            {
                return t;
               
            }
        }
        public float r1 { get; set; }
        public float r2 { get; set; }

        /// <summary>
        /// The B x H outline with the hole inside the wall t, centred on the origin; its outer
        /// corners rounded by r1 and the hole's by r2.
        /// </summary>
        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            // Any type other than WithoutCornerRadius keeps the radii. LowQuality and Preview use
            // 4 chords per corner, and every other type uses 16.
            bool round = type != SectionPolygonPointsType.WithoutCornerRadius;
            int n = type == SectionPolygonPointsType.LowQuality || type == SectionPolygonPointsType.Preview ? 4 : 16;
            // The hole shrinks by t on each side. For example, B = 100, H = 200 and t = 10 give an
            // 80 x 180 hole with corner radius r2.
            var hole = RegionData.CreatePolygonEdges(RoundedRectangle(B - 2 * t, H - 2 * t, round ? r2 : 0, n), 0);
            return new ShapeSectionGraphicsData(new RegionData(RegionData.CreatePolygonEdges(RoundedRectangle(B, H, round ? r1 : 0, n), 0), new[] { hole }));
        }

        public override SectionBound GetBound()
        {
            // The box is centred on the origin. For example, B = 100 and H = 200 give x from -50
            // to 50 and y from -100 to 100.
            return new SectionBound(-B / 2.0, B / 2.0, -H / 2.0, H / 2.0);
        }

     


        public override SectionFeMeshInfo[] GetFeMeshInfos()
        {
            return null;
        }


        protected override void UpdateName()
        {
            // The order is H, then B, then t. For example, 8, 4 and 0.25 inches give "PIPES
            // 8x4x0.25".
            SectionName = "PIPES" + " " + UnitMng.LenghtConverter("Inch", H).ToString() + "x" + UnitMng.LenghtConverter("Inch", B).ToString() + "x" + UnitMng.LenghtConverter("Inch", t).ToString();
        }

        public override string ConvertToString()
        {
            return null;
        }


        public override void UpdateSectionMeshanicalProperty()
        {
            base.UpdateSectionMeshanicalProperty();
        }

        public override void AssingManuelSectionProperty()
        {
            
        }


        public override string SectionName { get; set; }

        public override float GetMinThicknes()
        {
            // The wall thickness is uniform, so the minimum and maximum thicknesses are both t.
            return this.t;
        }

        public override float GetMaxThicknes()
        {
            return this.t;
        }

        public override AiscSectionClass GetAiscSectionClass(FrameMaterial material)
        {
           return null;
        }


        public override double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr)
        {
            // Returns A as it stands; the material and Fcr do not change the result.
            return this.A;
        }

        public override void GetEcBucklingCurve(FrameSteelMaterial material, out BucklingCurveEc eksen2, out BucklingCurveEc eksen3)
        {
            eksen2 = BucklingCurveEc.ci;
            eksen3 = BucklingCurveEc.ci;
        }

        /// <summary>
        /// The four walls are internal parts of EN 1993-1-1 Table 5.2, with c = h - 3t.
        /// </summary>
        public override Ec3_ctpair[] GetEc3_ctpairs()
        {
            // One pair covers the H walls and one covers the B walls. For example, H = 200, B =
            // 100 and t = 10 give c = 170 and c = 70, each with thickness 10.
            return new[] { new Ec3_ctpair(H - 3 * t, t, Ec3pairthicknesstype.Inner), new Ec3_ctpair(B - 3 * t, t, Ec3pairthicknesstype.Inner) };
        }
    }
}

/*
 * Models a solid disc of radius R about the origin. The constructor sets R and runs the property
 * update, but only when R is positive. The static Circle helper builds the closed 64-sided polygon
 * used for this disc, and CirclePipeSection uses it for both of its rings. The name is built from
 * the diameter 2R converted to inches, and the bound is the square from -R to R.
 */
using UnitConversionLib;
using SectionDesigner;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using System;
using ZENTEZO.Structures.Materials;
using CoreApi.Design.SectionClass;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public class CircleSection : GeometricSection
    {
        /// <summary>
        /// The parameterless constructor leaves R at 0. Any property update does nothing until R is
        /// set to a positive value.
        /// </summary>
        internal CircleSection() : base()
        {
            
        }

        public CircleSection(float R)
            : base()
        {
            this.R = R;
            UpdateSectionMeshanicalProperty();
        }

        /// <summary>
        /// The disc of radius R about the origin.
        /// </summary>
        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            return new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(Circle(R), 0));
        }

        public float R { get; set; }

        protected override void UpdateName()
        {
            // Both numbers in the name come from the diameter 2R converted to inches. For example, R converting
            // to 2 gives "OD4x4".
            SectionName = "OD" + UnitMng.LenghtConverter("Inch", 2 * R).ToString() + "x" + UnitMng.LenghtConverter("Inch", 2 * R).ToString();
        }

        public override void UpdateSectionMeshanicalProperty()
        {
            // A zero or negative R leaves the properties untouched.
            if (R > 0) base.UpdateSectionMeshanicalProperty();
        }

        /// <summary>
        /// A circle of radius r about the origin as a closed polygon of 64 sides.
        /// </summary>
        internal static Vector2d[] Circle(double r)
        {
            // The array holds 65 points because the loop runs from 0 to 64 inclusive in steps of
            // π/32. Point 64 falls at 2π and repeats point 0, which closes the polygon. For
            // example, r = 1 gives (1, 0) at i = 0, (0, 1) at i = 16, and about (1, 0) again at i
            // = 64.
            var points = new Vector2d[65];
            for (int i = 0; i <= 64; i++)
                points[i] = new Vector2d(r * Math.Cos(i * Math.PI / 32), r * Math.Sin(i * Math.PI / 32));
            return points;
        }

        public override void AssingManuelSectionProperty()
        {
            
        }

        public override Vector2d[] GetConnectivtyTestBound(double sectionboundofset)
        {
            return null;
        }

        public override SectionBound GetBound()
        {
            return new SectionBound(-R, R, -R, R);
        }

       

        public override string ConvertToString()
        {
            return null;
        }

        public override float GetMinThicknes()
        {
            return this.R*2;
        }

        public override float GetMaxThicknes()
        {
            return 0;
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
    }
}

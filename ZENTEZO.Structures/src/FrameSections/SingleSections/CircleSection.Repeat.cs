/*
 * Models a solid round bar of radius R. UpdateSectionMeshanicalProperty builds a Donut1 from R,
 * with zero for its other two arguments. It copies the area, shear areas, bending inertias and
 * moduli into SectionPropertis, sets warping to zero, and classifies the section with reduced
 * material strengths. AssingManuelSectionProperty zeroes the same values. Geometry and design
 * queries return null, zero or default.
 */
using CoreApi.Design.SectionClass;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;
using System;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public class CircleSection : GeometricSection
    {
        internal CircleSection()
        {
            this.R = 0;
        }
        /// <summary>
        /// Stores R only. Properties stay unset until UpdateSectionMeshanicalProperty runs.
        /// </summary>
        public CircleSection(float R)
        {
            this.R = R;
        }

        public float R { get; set; }



        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {

            return null;
        }

        public override string SectionName { get; set; }

        protected override void UpdateName()
        {
            // R = 12.5 gives "Ø 25 (10)"; the "(10)" is fixed text.
            SectionName = $"Ø {R*2} (10)";
        }

        public override void UpdateSectionMeshanicalProperty()
        {
            // Disposes the previous shape before a new one is assigned.
            if (Shape != null) Shape.Dispose();

            Shape = new ZENTEZO.SolidL.Shapes.Donut1(R, 0, 0);

            GC.Collect();

            this.SectionPropertis.Area = (float)Shape.Area;

            // ShearY reads Aiz and ShearZ reads Aiy. IXX is not written here, so it keeps any
            // earlier value.
            this.SectionPropertis.ShearY = (float)Shape.Aiz;
            this.SectionPropertis.ShearZ = (float)Shape.Aiy;

            this.SectionPropertis.IYY = (float)Shape.Jy;
            this.SectionPropertis.IZZ = (float)Shape.Jz;

            // Overwritten by Ey and Ez below; those are the depths that remain.
            this.SectionPropertis.Dy = faces;
            this.SectionPropertis.Dz = faces;

            this.SectionPropertis.PlasticModulusY = (float)Shape.Sy;
            this.SectionPropertis.PlasticModulusZ = (float)Shape.Sz;
            this.SectionPropertis.ElasticModulusY = (float)Shape.Wy;
            this.SectionPropertis.ElasticModulusZ = (float)Shape.Wz;

            this.SectionPropertis.Dy = (float)Shape.Ey;
            this.SectionPropertis.Dz = (float)Shape.Ez;

            this.SectionPropertis.WarpingConstant = 0;

            this.SectionPropertis.Ec3LtkParameter = new Ec3LtkParameter();
            // Runs after every property above is set, with Fy and Fu scaled by the
            // OptimisationSettings reduction factors.
            this.SectionPropertis.ClassifySections(material.Fy * OptimisationSettings.FYSTRENGHTreductionParameter, material.Fu * OptimisationSettings.FUSTRENGHTreductionParameter);

        }

        public override void AssingManuelSectionProperty()
        {
            if (Shape != null) Shape.Dispose();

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

        public override ZENTEZO.Graphics.Vector2d[] GetConnectivtyTestBound(double sectionboundofset)
        {
           return null;
        }

        public override SectionBound GetBound()
        {
            return null;
        }

        public override string ConvertToString()
        {
            // The {1} hole writes a literal 1 after R, for example "r 12.5 1".
            return $@"type circle
name { SectionName }
r {R} {1}";
        }

        public override float GetMinThicknes()
        {
            return 0;
        }

        public override float GetMaxThicknes()
        {
            // Returns 1 whatever R is; minimum thickness is reported as 0.
            return 1;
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

/*
 * Models a hollow round tube of outer radius R and wall t. UpdateSectionMeshanicalProperty builds
 * a Donut1 shape from R and the reduced wall t_design. It copies the shape's area, shear areas,
 * inertias and moduli into SectionPropertis, picks a warping constant from the wall ratio, and
 * then classifies the section with reduced material strengths. AssingManuelSectionProperty drops
 * the shape and zeroes those values instead. Most geometry and design queries return null, zero or
 * default.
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
    public class CirclePipeSection : GeometricSection
    {
        public CirclePipeSection()
        {
            this.R = 0;
            this.t = 0;
        }
        public CirclePipeSection(float R, float t)
        {
            this.R = R;
            this.t = t;
        }

        public float R { get; set; }
        /// <summary>
        /// Outer diameter: R = 50 gives D = 100. The thin-wall test uses it.
        /// </summary>
        public float D => 2 * R;

        public float t { get; set; }
        /// <summary>
        /// Wall less sectionareaoffset, so t = 10 with an offset of 1 gives 9. Only the shape
        /// geometry uses it; the name, the text form, the thickness query and the warping formulas
        /// keep t.
        /// </summary>
        public float t_design => t - (float)sectionareaoffset;
        public override ZENTEZO.Graphics.Vector2d[] GetConnectivtyTestBound(double sectionboundofset)
        {
            return null;
        }
        public override AiscSectionClass GetAiscSectionClass(FrameMaterial material)
        {
            return null;
        }

        public override double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr)
        {
            return 0;
        }


        public override SectionBound GetBound()
        {
            return null;
        }

        public override void UpdateSectionMeshanicalProperty()
        {
            // Disposes the old shape before it is replaced, so each recalculation keeps one live
            // Donut1.
            if (Shape != null) Shape.Dispose();
            Shape = null;

            Shape = new ZENTEZO.SolidL.Shapes.Donut1(R, 0, t_design);

            GC.Collect();

            this.SectionPropertis.Area = (float)Shape.Area;

            // The shear areas cross axes: ShearY takes the shape's Aiz and ShearZ takes its Aiy.
            this.SectionPropertis.ShearY = (float)Shape.Aiz;
            this.SectionPropertis.ShearZ = (float)Shape.Aiy;

            this.SectionPropertis.IYY = (float)Shape.Jy;
            this.SectionPropertis.IZZ = (float)Shape.Jz;
            this.SectionPropertis.IXX = (float)Shape.Jx;

            // These are overwritten further down by Ey and Ez, which are the values left when the
            // method ends.
            this.SectionPropertis.Dy = faces;
            this.SectionPropertis.Dz = faces;

            this.SectionPropertis.PlasticModulusY = (float)Shape.Sy;
            this.SectionPropertis.PlasticModulusZ = (float)Shape.Sz;
            this.SectionPropertis.ElasticModulusY = (float)Shape.Wy;
            this.SectionPropertis.ElasticModulusZ = (float)Shape.Wz;

            this.SectionPropertis.Dy = (float)Shape.Ey;
            this.SectionPropertis.Dz = (float)Shape.Ez;

            // Compares mean diameter to wall. R = 100 and t = 5 give (200 − 5) / 5 = 39, which is
            // thin-walled; R = 50 and t = 5 give 19, which is not. When t = 0 and R > 0, float
            // division gives infinity, so this branch runs. The t == 0 branch is reached only when
            // R is also 0, because NaN compares false.
            bool isThinWalled = (D - t) / t > 20;

            if (isThinWalled)
            {
                this.SectionPropertis.WarpingConstant = 2 * (float)Shape.Area * (float)Shape.Area * (R - t / 2) * (R - t / 2) * t;
            }
            else if (t == 0)
            {
                this.SectionPropertis.WarpingConstant = 0;
            }
            else
            {
                // For these face counts the value is 2/3 (R⁴ − (R − t)⁴). R = 10 and t = 5 give
                // 2/3 × (10000 − 625) = 6250. Any other face count gives 0.
                if (faces == 24 || faces == 12 || faces == 48) this.SectionPropertis.WarpingConstant = 2f / 3 * (R * R * R * R - (R - t) * (R - t) * (R - t) * (R - t));
                else this.SectionPropertis.WarpingConstant = 0;
            }


            this.SectionPropertis.Ec3LtkParameter = new Ec3LtkParameter();
            // Runs last, after the properties are filled. Fy and Fu are scaled by the
            // OptimisationSettings reduction factors.
            this.SectionPropertis.ClassifySections(material.Fy * OptimisationSettings.FYSTRENGHTreductionParameter, material.Fu * OptimisationSettings.FUSTRENGHTreductionParameter);
        }

        /// <summary>
        /// WarpingConstant and Ec3LtkParameter keep their previous values here.
        /// </summary>
        public override void AssingManuelSectionProperty()
        {
            if (Shape != null) Shape.Dispose();
            Shape = null;

            this.SectionPropertis.Area = 0;

            this.SectionPropertis.ShearY = 0;
            this.SectionPropertis.ShearZ = 0;

            this.SectionPropertis.IYY = 0;
            this.SectionPropertis.IZZ = 0;
            this.SectionPropertis.IXX = 0;

            this.SectionPropertis.Dy = 0;
            this.SectionPropertis.Dz = 0;

            this.SectionPropertis.PlasticModulusY = 0;
            this.SectionPropertis.PlasticModulusZ = 0;
            this.SectionPropertis.ElasticModulusY = 0;
            this.SectionPropertis.ElasticModulusZ = 0;

            this.SectionPropertis.Dy = 0;
            this.SectionPropertis.Dz = 0;
        }

        public override SectionFeMeshInfo[] GetFeMeshInfos()
        {
            return null;
        }


        public ShapeSectionGraphicsData GetSectionShapeDatainner(SectionPolygonPointsType type)
        {
            return null;
        }
        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            return null;
        }
        public override SectionConectionPlaneInfo[] GetConnectionPlanesInfo(bool isherşeyial = false)
        {
            return null;
        }


        protected override void UpdateName()
        {
            // R = 50 and t = 5 give "Ø 100 (10) x 5"; the "(10)" is fixed text.
            SectionName = $"Ø {R * 2} (10) x {t}";
        }

        public override string ConvertToString()
        {
            // The {1} holes write a literal 1 after each value, for example "r 50 1".
            return $@"type circlepipe
name { SectionName }
r {R} {1}
t {t} {1}";
        }

        public override string SectionName { get; set; }

        public override float GetMinThicknes()
        {
            return 0;
        }

        public override float GetMaxThicknes()
        {
            return t;
        }

        public override void GetEcBucklingCurve(FrameSteelMaterial material, out BucklingCurveEc eksen2, out BucklingCurveEc eksen3)
        {
            eksen2 = default;
            eksen3 = default;
        }

        public override Ec3_ctpair[] GetEc3_ctpairs()
        {
            return null;
        }
    }
}

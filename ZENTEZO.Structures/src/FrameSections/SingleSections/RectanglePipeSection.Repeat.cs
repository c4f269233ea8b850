/*
 * Models a rectangular hollow section of width B, height H, wall t and corner radii r1 and r2.
 * UpdateSectionMeshanicalProperty builds a RectangleRoundedPiped1 from the inner flat lengths and
 * the reduced wall t_design. It copies the area, shear, inertia and modulus values into
 * SectionPropertis, takes the depths directly from H and B, sets warping to zero, and classifies
 * with reduced material strengths. AssingManuelSectionProperty drops the shape and zeroes the
 * values. The name and text form use the nominal dimensions.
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
    public class RectanglePipeSection : GeometricSection
    {
        public RectanglePipeSection()
        {
            this.B = 0;
            this.H = 0;
            this.t = 0;
            this.r1 = 0;
            this.r2 = 0;
        }
        public RectanglePipeSection(float B, float H, float t, float r1, float r2)
        {
            this.B = B;
            this.H = H;
            this.t = t;
            this.r1 = r1;
            this.r2 = r2;
        }

        /// <summary>
        /// Flat length along the height: H = 200, t = 10 and r1 = 15 give 200 − 10 − 30 = 160. With
        /// B = 100, d_b gives 60.
        /// </summary>
        public float d_h => H - t - 2 * r1;
        public float d_b => B - t - 2 * r1;

        public float B { get; set; }

        public float H { get; set; }
        public float t { get; set; }
        /// <summary>
        /// t less sectionareaoffset, for example 10 − 1 = 9. Only the shape geometry uses it.
        /// </summary>
        public float t_design => t - (float)sectionareaoffset;

        public float r1 { get; set; }

        public float r2 { get; set; }

        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            return null;
        }

        public override SectionBound GetBound()
        {
            return null;
        }

        public override SectionFeMeshInfo[] GetFeMeshInfos()
        {
            return null;
        }




        protected override void UpdateName()
        {
            // B = 100, H = 200, t = 10, r1 = 15 and r2 = 8 give "HSS 100 x 200 x 10R15r8".
            SectionName = $"HSS {B} x {H} x {t}R{r1}r{r2}";
        }


        public override string ConvertToString()
        {
            return $@"type pipe_rectangle
name { SectionName }
b {B}
h {H} 
t {t}
r1 {r1}
r2 {r2}        
        ";
        }


        public override void UpdateSectionMeshanicalProperty()
        {
            if (Shape != null) Shape.Dispose();
            Shape = null;

            // The first two arguments repeat d_h and d_b with t_design in place of t: H = 200,
            // t_design = 9 and r1 = 15 give 161. t_design is passed as both wall arguments.
            Shape = new ZENTEZO.SolidL.Shapes.RectangleRoundedPiped1(H - t_design - 2 * r1, B - t_design - 2 * r1, t_design, t_design, r1, r2, 0);

            GC.Collect();

            this.SectionPropertis.Area = (float)Shape.Area;

            // ShearY reads Aiz and ShearZ reads Aiy.
            this.SectionPropertis.ShearY = (float)Shape.Aiz;
            this.SectionPropertis.ShearZ = (float)Shape.Aiy;

            this.SectionPropertis.IYY = (float)Shape.Jy;
            this.SectionPropertis.IZZ = (float)Shape.Jz;
            this.SectionPropertis.IXX = (float)Shape.Jx;

            // The depths are the outer dimensions, Dy = H and Dz = B, rather than values read from
            // the shape.
            this.SectionPropertis.Dy = this.H;
            this.SectionPropertis.Dz = this.B;

            this.SectionPropertis.PlasticModulusY = (float)Shape.Sy;
            this.SectionPropertis.PlasticModulusZ = (float)Shape.Sz;
            this.SectionPropertis.ElasticModulusY = (float)Shape.Wy;
            this.SectionPropertis.ElasticModulusZ = (float)Shape.Wz;

            this.SectionPropertis.Dy = this.H;
            this.SectionPropertis.Dz = this.B;

            this.SectionPropertis.WarpingConstant = 0;

            this.SectionPropertis.Ec3LtkParameter = new Ec3LtkParameter();
            // Runs last, once the properties are filled, with Fy and Fu scaled by the
            // OptimisationSettings reduction factors.
            this.SectionPropertis.ClassifySections(material.Fy* OptimisationSettings.FYSTRENGHTreductionParameter, material.Fu * OptimisationSettings.FUSTRENGHTreductionParameter);

        }

        /// <summary>
        /// WarpingConstant and Ec3LtkParameter are left as they were.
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

        public override string SectionName { get; set; }

        public override float GetMinThicknes()
        {
            return 0;
        }

        public override float GetMaxThicknes()
        {
            // Reports the nominal wall t; the minimum is 0.
            return t;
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

        public override Ec3_ctpair[] GetEc3_ctpairs()
        {
            return null;
        }
    }
}

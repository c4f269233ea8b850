/*
 * Models a hollow circular tube of outer radius R and wall thickness t, centred on the origin. The
 * constructor stores R and t and then runs the property update, which is skipped when R is exactly
 * zero. The shape is the 64-sided polygon from CircleSection.Circle at radius R, with one hole
 * drawn the same way at radius R - t. GetSectionShapeDatainner returns that hole alone as a filled
 * region. The bound is the square from -R to R on both axes, and the design hooks treat the wall
 * as uniform: both thicknesses are t, curve c applies on both axes and A is used unreduced.
 */
using UnitConversionLib;
using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Materials;
using CoreApi.Design.SectionClass;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public partial class CirclePipeSection : GeometricSection
    {
        public CirclePipeSection()
            : base()
        {
        }
        public CirclePipeSection(float R, float t)
            : base()
        {
            // R and t are both assigned before the update call, so it runs with the final
            // dimensions. The update reads R to decide whether to run at all.
            this.R = R;
            this.t = t;
            UpdateSectionMeshanicalProperty();
        }

        /// <summary>
        /// The ring of outer radius R and wall t about the origin.
        /// </summary>
        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            // The hole uses the same polygon at radius R - t, so inner and outer vertices sit at
            // the same angles. For example, R = 3 and t = 0.25 give a hole of radius 2.75.
            var hole = RegionData.CreatePolygonEdges(CircleSection.Circle(R - t), 0);
            return new ShapeSectionGraphicsData(new RegionData(RegionData.CreatePolygonEdges(CircleSection.Circle(R), 0), new[] { hole }));
        }
        /// <summary>
        /// The inside of the pipe (radius R - t).
        /// </summary>
        public ShapeSectionGraphicsData GetSectionShapeDatainner(SectionPolygonPointsType type)
        {
            return new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(CircleSection.Circle(R - t), 0));
        }

        public float R { get; set; }
        /// <summary>
        /// D is derived and read-only. For example, R = 3 gives D = 6.
        /// </summary>
        public float D { get { return 2 * R; } }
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


        public override Vector2d[] GetConnectivtyTestBound(double sectionboundofset)
        {
            return null;
            
        }

        public override SectionBound GetBound()
        {
            // The square that encloses the circle. For example, R = 3 gives x and y from -3 to 3.
            return new SectionBound(-R, R, -R, R);
        }

        public override void UpdateSectionMeshanicalProperty()
        {
            // Only an exact zero skips the update. A negative R still reaches the base update.
            if (R == 0)
                return;
            base.UpdateSectionMeshanicalProperty();
        }

        public override void AssingManuelSectionProperty() { }

        public override SectionFeMeshInfo[] GetFeMeshInfos()
        {
            return null;
        }

        public override SectionConectionPlaneInfo[] GetConnectionPlanesInfo(bool isherşeyial = false)
        {
            return null;
        }


        protected override void UpdateName()
        {
            // The name carries the diameter 2R, followed by t. For example, R -> 3 and t -> 0.25 give
            // "PIPED 6x0.25".
            SectionName = "PIPED" + " " + UnitMng.LenghtConverter("Inch", 2 * R).ToString() + "x" + UnitMng.LenghtConverter("Inch", t).ToString(); ;
        }

        public override string ConvertToString()
        {
            return null;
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
            // Both axes are given curve c, whatever the material.
            eksen2 = BucklingCurveEc.ci;
            eksen3 = BucklingCurveEc.ci;
        }

        public override Ec3_ctpair[] GetEc3_ctpairs()
        {
            return null;
        }
    }
}

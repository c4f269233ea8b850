using CoreApi.Design.SectionClass;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Shapes;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.SectionProperty;
using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.IO.DxfParseHelper;
using SectionDesigner.Meshing;
using SectionDesigner.ModelingInfo;
using SectionDesigner.ZentezoFeMesher.MeshingInfo;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    /// <summary>
    /// Upper half of a WideFlangeSection. It is derived from its parent rather than entered by the
    /// user.
    /// </summary>
    public class HalfWideFlangeSection : GeometricSection
    {
        /// <summary>
        /// It generates a HalfWideFlangeSection object, this section is the half of the upper part of the main wide flange section, so with the height of H/2.
        /// </summary>
        public HalfWideFlangeSection(WideFlangeSection flange)
        {
            // Height defaults to half of the parent's; for example, a parent with H = 400 gives
            // 200.
            this.H = flange.H / 2;
            this.ParentWideFlange = flange;
            // Side effect: this forces the passed parent's TaperType to Constant. The material
            // object is shared with the parent.
            flange.TaperType = TaperType.Constant;
            this.Material = flange.Material;
        }
        /// <summary>
        /// Takes the half height directly instead of using H/2. It forces the parent's TaperType to
        /// Constant in the same way.
        /// </summary>
        public HalfWideFlangeSection(WideFlangeSection flange,float hhalf)
        {
            this.H = hhalf;
            this.ParentWideFlange = flange;
            flange.TaperType = TaperType.Constant;
            this.Material = flange.Material;
        }

        public WideFlangeSection ParentWideFlange { get; set; }

        public float H { get; set; }


        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {

            return null;
        }

        public override SectionBound GetBound()
        {
            return null;
        }

        /// <summary>
        /// Since this section generated aoutomatically over a Wide Flange section, it does not have any user generated properties, so this function does not make any sense for this section.
        /// </summary>
        public override void AssingManuelSectionProperty()
        {
            return;
        }

        public override float GetMinThicknes()
        {
            return 0;
        }

        /// <summary>
        /// Both the minimum and maximum thickness report 0 for this section.
        /// </summary>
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

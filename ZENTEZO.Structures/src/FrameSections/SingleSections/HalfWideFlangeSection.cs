/*
 * Models a T cut from a parent WideFlangeSection: the parent's top flange plus its web, down to a
 * total depth H. The parent is kept by reference. Shape, thickness and bound queries read the
 * parent's b, tf and tw on every call, while the properties are computed when the update runs.
 * That update runs in the constructor and again through AssingManuelSectionProperty.
 */
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using SectionDesigner;
using ZENTEZO.Structures.Materials;
using CoreApi.Design.SectionClass;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public class HalfWideFlangeSection : GeometricSection
    {
        /// <summary>
        /// The upper half of the flange, H / 2 deep.
        /// </summary>
        public HalfWideFlangeSection(WideFlangeSection flange) : this(flange, flange.h / 2)
        {
        }

        /// <summary>
        /// The parent and H are assigned before the update, because the shape it uses reads both of
        /// them.
        /// </summary>
        public HalfWideFlangeSection(WideFlangeSection flange,float hhalf)
        {
            this.ParentWideFlange = flange;
            this.H = hhalf;
            UpdateSectionMeshanicalProperty();
        }



        //Properties
        public WideFlangeSection ParentWideFlange { get; set; }
        public float H { get; set; }

        //Overrided methods.
        /// <summary>
        /// The T cut from the parent I: its top flange and its web down to H in all.
        /// </summary>
        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            var f = ParentWideFlange;
            // The outline comes from the parent's flange width, flange thickness and web
            // thickness, with H as the full depth of the T.
            return new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(TSection.Outline(f.b, f.tf, f.tw, H), 0));
        }

        public override SectionBound GetBound()
        {
            // The box is centred on the origin. For example, b = 200 and H = 150 give x from -100
            // to 100 and y from -75 to 75.
            return new SectionBound(-ParentWideFlange.b / 2.0, ParentWideFlange.b / 2.0, -H / 2.0, H / 2.0);
        }

        public override void AssingManuelSectionProperty()
        {
            this.UpdateSectionMeshanicalProperty();
        }

        public override float GetMinThicknes()
        {
            // Returns the web thickness alone, without comparing it with tf.
            return this.ParentWideFlange.tw;
        }

        public override float GetMaxThicknes()
        {
            return System.Math.Max(ParentWideFlange.tf, ParentWideFlange.tw);
        }

        public override AiscSectionClass GetAiscSectionClass(FrameMaterial material)
        {
           return null;
        }

        public override double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr)
        {
            return this.A;
        }

        public override void GetEcBucklingCurve(FrameSteelMaterial material, out BucklingCurveEc eksen2, out BucklingCurveEc eksen3)
        {
            eksen2 = BucklingCurveEc.ci;
            eksen3 = BucklingCurveEc.ci;
        }

    }
}

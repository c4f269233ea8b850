/*
 * Describes a castellated beam sized by w, b and a. H, the hole width, the hole height and the
 * step are each linear in these sizes, and no outline points or curves are returned.
 */
using ZENTEZO.Graphics;
using CoreApi.Extensions;
using ZENTEZO.SolidL.Curves;
using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public class CastellatedSectionSin : CastellatedSection
    {

        public CastellatedSectionSin(WideFlangeSection sec):base(sec)
        {
            SetDeafult();
        }

        public CastellatedSectionSin()
        {
            SetDeafult();
        }
        private void SetDeafult()
        {
            if (this.BaseSection == null)
                this.BaseSection = new WideFlangeSection();
            
            this.w = 26;
            this.b = 10;
            this.a = 10;
        }
        public float w { get; set; }
        public float b { get; set; }
        public float a { get; set; }
        public override float H
        {
            // The setter ignores assignments; the defaults a = 10 and b = 10 give 30.
            get { return 2*this.a+this.b; }
            set { }
        }
        public override double GetHoleWidth()
        {
            // The defaults give 20 + 26 = 46.
            return 2*b+w;
        }
        public override float GetHoleHeight()
        {
            return 2*(a+b);
        }
        public override double GetStepLength()
        {
            // The defaults give 2 × (20 + 10 + 26) = 112.
            return 2*(2*a+b+w);
        }

        public override Vector2d[] GetHolePoints(int split = 8)
        {
            // This returns null, so the base's GetHolePointsFull also returns null for this shape.
            return null;
        }

        public override Curves3dBase[] GetHoleCurves(Vector3d center, Vector3d v1, Vector3d v2)
        {

            return null;
        }
    }
}

/*
 * Describes a castellated beam with circular openings of radius d, set apart by web posts w. H is
 * the diameter 2d, and the upper half of each circle is returned as a polyline.
 */
using ZENTEZO.Graphics;
using CoreApi.Extensions;
using ZENTEZO.SolidL.Curves;
using SectionDesigner;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public class CastellatedSectionRound : CastellatedSection
    {
        public CastellatedSectionRound(WideFlangeSection sec):base(sec)
        {
            this.SetDeafult();
        }

        public CastellatedSectionRound()
        {
            this.SetDeafult();
        }
        /// <summary>
        /// This runs after the base constructor, so a given base profile is kept and only a null
        /// one is replaced.
        /// </summary>
        private void SetDeafult()
        {
            if (this.BaseSection == null)
                this.BaseSection = new WideFlangeSection();
            this.d = 20;
            this.w = 40;

        }
        public float w { get; set; }
        /// <summary>
        /// This is the class's own settable d, separate from the base's get-only d.
        /// </summary>
        public float d { get; set; }
       
        public override float H
        {
            get { return 2*this.d; }
            set { } }
        public override double GetHoleWidth()
        {
            return this.w;
        }
        public override float GetHoleHeight()
        {
            return this.d;
        }
        public override double GetStepLength()
        {
            // The defaults d = 20 and w = 40 give 80.
            return 2 * d + w;
        }

        /// <summary>
        /// The opening's upper half: the half circle of radius d over mid-depth in split
        /// segments, from (d, 0) to (-d, 0).
        /// </summary>
        public override Vector2d[] GetHolePoints(int split = 8)
        {
            var res = new Vector2d[split + 1];
            for (int k = 0; k <= split; k++)
                res[k] = new Vector2d(d * System.Math.Cos(System.Math.PI * k / split), k == split ? 0 : d * System.Math.Sin(System.Math.PI * k / split));
            return res;
        }

        public override Curves3dBase[] GetHoleCurves(Vector3d center, Vector3d v1, Vector3d v2)
        {

            return null;
        }
       
    }
}

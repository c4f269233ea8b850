/*
 * Describes a hexagonal castellated beam with a spacer plate hs between the two tees, on the same
 * b, c and w as the plain hexagon. hs adds to H and moves the opening's corners hs / 2 off
 * mid-depth. SetDefault never sets hs, so it starts at 0, and every result then matches the plain
 * hexagon's. When IsAutoH is set, UpdateSection works c out from w and b + hs, then clamps it as
 * the plain hexagon does.
 */
using System;
using ZENTEZO.Graphics;
using CoreApi.Extensions;
using ZENTEZO.SolidL.Curves;
using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public class CastellatedSectionHexagonalWithPlate : CastellatedSection
    {   
        public CastellatedSectionHexagonalWithPlate(WideFlangeSection sec):base(sec)
        {
            this.SetDefault();
        }
        public CastellatedSectionHexagonalWithPlate()
        {
            this.SetDefault();
        }
        
        private void SetDefault()
        {
            if (this.BaseSection == null)
                this.BaseSection = new WideFlangeSection();
            this.b = 20;
            this.c = 6;
            this.w = 100;
            this.AutoHScale = 0;
        }
        public bool IsAutoH { get; set; } = true;
        public float AutoHScale { get; set; } 
        public override void UpdateSection()
        { 
            if(this.IsAutoH)
            {
                // This is the plain hexagon's formula with b + hs in place of b; with the defaults
                // and hs = 0 it gives about 34.3.
                this.c = (this.w / 2 - (this.b+this.hs) * ((float)Math.Sin((float)System.Math.PI /6)/ (float)Math.Sqrt(3)))/(1+ (float)Math.Sin((float)System.Math.PI / 6 )/ (float)Math.Sqrt(3));

                float minhole = Math.Max(BaseSection.Thickness*3,this.w/8);
                float maxhole = this.w / 2 - (float)Math.Sqrt((Math.Pow(this.w/2,2)-3.0/4*Math.Pow(b,2)));
                // This local H only caps c; minhole and maxhole use b alone and not hs.
                float H = minhole + this.AutoHScale*(maxhole-minhole);

                if (c <BaseSection.Thickness*2)
                    c = (float)(this.BaseSection.Thickness * 2);
                if (c/2 > H)
                    c = H * 2;
            }
        }

        public float w { get; set; }
        public float c { get; set; }
        public float b { get; set; }
        /// <summary>
        /// This stays 0 until it is set.
        /// </summary>
        public float hs { get; set; }

        public override double GetHoleWidth()
        {
            return this.w - this.c;
        }
        public override float GetHoleHeight()
        {
            // Unlike H, this height leaves hs out.
            return (float)System.Math.Sqrt(Math.Pow(this.b, 2) - Math.Pow(this.c / 2, 2));
        }
        public override double GetStepLength()
        {
            return (float)Math.Sqrt(3) * b + c;
        }
        /// <summary>
        /// The opening's upper half: as the plain hexagon's, with the spacer plate hs between the
        /// halves, its corners hs / 2 above mid-depth and its flat c at H - hs / 2 (the opening
        /// 2 H - hs high).
        /// </summary>
        public override Vector2d[] GetHolePoints(int split = 8)
        {
            double x = Math.Sqrt(3) * b / 2;
            // With hs > 0 no point lies on mid-depth, so the base's full outline keeps every
            // mirrored point: 8 points, against 6 when hs is 0.
            return new[] { new Vector2d(x, hs / 2), new Vector2d(c / 2, H - hs / 2), new Vector2d(-c / 2, H - hs / 2), new Vector2d(-x, hs / 2) };
        }

        public override Curves3dBase[] GetHoleCurves(Vector3d center, Vector3d v1, Vector3d v2)
        {

            return null;
        }

        /// <summary>
        /// The call goes straight to the base; this parameter has no default, so a call made
        /// through this type must give the count.
        /// </summary>
        public override Vector2d[] GetHolePointsFull(int holemeshcount)
        {
            return base.GetHolePointsFull(holemeshcount);
        }

        public override float H
        {
            // The setter ignores assignments; the defaults b = 20, c = 6, hs = 0 give ≈ 22.77, and
            // hs = 4 gives ≈ 26.77.
            get { return this.c / 2 + this.hs+ (float)System.Math.Sqrt(Math.Pow(this.b, 2) - Math.Pow(this.c / 2, 2)) ; }
            set { }
        }
    }

}

/*
 * Describes a castellated beam with hexagonal openings built from three sizes: b, the sloped edge;
 * c, the flat at the tee and the post width; and w. H, the hole height, the hole width and the
 * step are all worked out from these on each read, so changing b or c changes every result. When
 * IsAutoH is set, UpdateSection works c out again from w and b and then clamps it. The base
 * class's equivalent section follows the new H on its next read.
 */
using System;
using ZENTEZO.Graphics;
using CoreApi.Extensions;
using ZENTEZO.SolidL.Curves;
using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public class CastellatedSectionHexagonal : CastellatedSection
    {
      
        public CastellatedSectionHexagonal(WideFlangeSection sec):base(sec)
        {
            this.SetDefault();
        }
        public CastellatedSectionHexagonal()
        {
            this.SetDefault();
        }
        /// <summary>
        /// This runs after the base constructor, so a null base profile is replaced and a given one
        /// is kept; b, c, w and AutoHScale are reset either way.
        /// </summary>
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
                // Since sin 30° / √3 ≈ 0.2887, this is c = (w/2 − 0.2887 b) / 1.2887; the defaults
                // w = 100 and b = 20 give about 34.3.
                this.c = (this.w / 2 - this.b * ((float)Math.Sin((float)System.Math.PI /6)/ (float)Math.Sqrt(3)))/(1+ (float)Math.Sin((float)System.Math.PI / 6 )/ (float)Math.Sqrt(3));

                float minhole = Math.Max(BaseSection.Thickness*3,this.w/8);
                float maxhole = this.w / 2 - (float)Math.Sqrt((Math.Pow(this.w/2,2)-3.0/4*Math.Pow(b,2)));
                // This H is local and separate from the H property: AutoHScale 0 gives minhole and
                // 1 gives maxhole, and the value only caps c below.
                float H = minhole + this.AutoHScale*(maxhole-minhole);

                if (c <BaseSection.Thickness*2)
                    c = (float)(this.BaseSection.Thickness * 2);
                // For the defaults with 3 × Thickness at most 12.5, H is 12.5 and c/2 ≈ 17.2
                // exceeds it, so c becomes 25.
                if (c/2 > H)
                    c = H * 2;
            }
        }

        public float w { get; set; }
        public float c { get; set; }
        public float b { get; set; }
       
       
        public override double GetHoleWidth()
        {
            return this.w -this.c;
        }
        public override float GetHoleHeight()
        {
            // The defaults b = 20 and c = 6 give √(400 − 9) ≈ 19.77; if c/2 is larger than b the
            // result is NaN.
            return (float)System.Math.Sqrt(Math.Pow(this.b,2)-Math.Pow(this.c/2,2));
        }
        public override double GetStepLength()
        {
            // The defaults give 34.64 + 6 ≈ 40.64.
            return (float)Math.Sqrt(3) * b + c;
        }
        /// <summary>
        /// The opening's upper half, as the castellated design reads it: from its corner at
        /// mid-depth (half the step less the post c, √3 b / 2, from the centre) up to its flat c at
        /// the tee, H above mid-depth, and down to the other corner. Straight edges: split is not
        /// used.
        /// </summary>
        public override Vector2d[] GetHolePoints(int split = 8)
        {
            double x = Math.Sqrt(3) * b / 2;
            return new[] { new Vector2d(x, 0), new Vector2d(c / 2, H), new Vector2d(-c / 2, H), new Vector2d(-x, 0) };
        }
        public override Curves3dBase[] GetHoleCurves(Vector3d center, Vector3d v1, Vector3d v2)
        {
            
            return null;
        }

        public override float H
        {
            // The setter ignores assignments, so H always follows c and b; the defaults give 3 +
            // 19.77 ≈ 22.77.
            get { return this.c/2+(float)System.Math.Sqrt(Math.Pow(this.b,2)-Math.Pow(this.c/2,2)); }
            set { }
        }
    }

}

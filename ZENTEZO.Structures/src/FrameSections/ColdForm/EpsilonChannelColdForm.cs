/*
 * Describes a sigma-type cold-formed channel: equal lipped flanges from the shared channel
 * builder, plus an inward fold in the web when Dx and Dy are both positive. UpdateSection, through
 * the base, rebuilds the centre line and the values from these dimensions.
 */
using ZENTEZO.Structures;
using SectionDesigner;
using SectionDesigner.SectionRegions;
using CoreApi.Design.SectionClass;
using ZENTEZO.Structures.Materials;
using SectionDesigner.ModelingInfo;
using CoreApi.Attributies;
using CoreApi.Extensions;
using CoreApi;
using CoreApi.Design;
using ZENTEZO.Graphics;
using System.ComponentModel;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public class EpsilonChannelColdForm : ColdFormSection
    {
        
        public EpsilonChannelColdForm():base()
        {
            
        }
             
        public float B { get; set; }
        public float C { get; set; }
        public float H { get; set; }
        public float R { get; set; }
        public float Dx { get; set; }
        public float DyBoğum { get; set; }
        public float Dy { get; set; }

        /// <summary>
        /// A lipped channel (B wide, lips C) whose web folds in by Dx over its middle Dy, flat
        /// over the middle DyBoğum of that (a sigma profile); bends of inner radius R.
        /// </summary>
        protected override ColdFormPointData[] CreatePoints()
        {
            // Starts from the channel builder's points: six with lips (lip end, bottom flange tip,
            // web bottom, web top, top flange tip, lip end), or four when C is 0.
            var points = new System.Collections.Generic.List<ColdFormPointData>(ChannelPoints(H, B, B, C, C, R));
            if (Dx > 0 && Dy > 0)
            {
                float x = Thickness / 2;
                // Finds the first point on the web's centre line, x = Thickness / 2, which is
                // normally the bottom web corner. The exact float comparison holds because
                // ChannelPoints builds that X from the same expression. The fold goes right after
                // this point so the route climbs the web through it.
                int i = points.FindIndex(p => p.X == x);
                // Four bends make the fold: out from the web at -Dy/2, to x + Dx at -DyBoğum/2,
                // straight up to +DyBoğum/2, then back to the web at +Dy/2. Example: Thickness =
                // 2, Dx = 10, Dy = 80 and DyBoğum = 30 insert (1, -40), (11, -15), (11, 15), (1,
                // 40).
                points.InsertRange(i + 1, new[] { new ColdFormPointData(x, -Dy / 2, R), new ColdFormPointData(x + Dx, -DyBoğum / 2, R),
                    new ColdFormPointData(x + Dx, DyBoğum / 2, R), new ColdFormPointData(x, Dy / 2, R) });
            }
            return points.ToArray();
        }

        public override void UpdateSection()
        {
            base.UpdateSection();

           

        }

        [CategoryAttribute("Section"), DisplayName("SectionName"), ObjectifengProperty(newEffectObjectifeng.None,
         newSpecificationCommandObjectifeng.None, newSpecificationTargetObjectifeng.None)]
        public override string SectionName { get; set; }
    }
}

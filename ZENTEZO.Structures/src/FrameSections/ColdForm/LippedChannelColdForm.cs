/*
 * Describes a lipped cold-formed channel with separate bottom and top flange widths Balt and Büst,
 * one lip depth C for both lips, depth H and bend radius R. UpdateSection, through the base,
 * builds the centre line and the values.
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
    public class LippedChannelColdForm : ColdFormSection
    {
        
        public LippedChannelColdForm():base()
        {
         
        }

    


        public float Büst { get; set; }
        public float Balt { get; set; }
        public float C { get; set; }
        public float H { get; set; }
        public float R { get; set; }

        /// <summary>
        /// When C is above zero, each flange centre line stops at its width minus half the
        /// thickness, so the lip sits inside the outer width. Example: H = 200, Balt = Büst = 70, C
        /// = 20 and Thickness = 2 give (69, -80), (69, -99), (1, -99), (1, 99), (69, 99), (69, 80).
        /// C = 0 drops the lips.
        /// </summary>
        protected override ColdFormPointData[] CreatePoints() => ChannelPoints(H, Balt, Büst, C, C, R);

        public override void UpdateSection()
        {
            

            base.UpdateSection();
          
        }

        [CategoryAttribute("Section"), DisplayName("SectionName"), ObjectifengProperty(newEffectObjectifeng.None,
           newSpecificationCommandObjectifeng.None, newSpecificationTargetObjectifeng.None)]
        public override string SectionName { get; set; }
    }
}

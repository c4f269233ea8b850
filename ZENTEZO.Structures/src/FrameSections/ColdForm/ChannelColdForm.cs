/*
 * Describes a plain cold-formed channel without lips, given by depth H, bottom and top flange
 * widths Balt and Büst, and bend radius R. UpdateSection, through the base, turns these into a
 * four-point centre line and the section's values.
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
    public class ChannelColdForm : ColdFormSection
    {
        public ChannelColdForm() : base()
        {

        }

        public float Balt { get; set; }
        public float Büst { get; set; }
        public float H { get; set; }
        public float R { get; set; }

        [CategoryAttribute("Section"), DisplayName("SectionName"), ObjectifengProperty(newEffectObjectifeng.None, newSpecificationCommandObjectifeng.None, newSpecificationTargetObjectifeng.None)]
        public override string SectionName { get; set; }

        /// <summary>
        /// With no lips, the flange centre lines run to the full widths. Example: H = 200, Balt =
        /// Büst = 75, Thickness = 2 and R = 3 give (75, -99), (1, -99), (1, 99), (75, 99). Only the
        /// two web corners are rounded, because the outline rounds inner points alone.
        /// </summary>
        protected override ColdFormPointData[] CreatePoints() => ChannelPoints(H, Balt, Büst, 0, 0, R);

        public override void UpdateSection()
        {
            base.UpdateSection();
        }

    }
}

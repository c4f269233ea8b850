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

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public class LippedChannelColdForm2 : ColdFormSection
    {
       
        /// <summary>
        /// The base constructor is chained implicitly, the same as the other shapes' explicit
        /// base() call.
        /// </summary>
        public LippedChannelColdForm2()
        {
           
        }
     
        public float B { get; set; }
        public float C { get; set; }
        public float Cin { get; set; }
        public float H { get; set; }
        public float R { get; set; }

        public override void UpdateSection()
        {

            base.UpdateSection();

        }
       
    }
}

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
    /// <summary>
    /// Angle shape whose only dimension inputs are B, H and R; all section behaviour comes from
    /// ColdFormSection.
    /// </summary>
    public class AngelColdForm : ColdFormSection
    {
        
        public AngelColdForm():base()
        {
          
        }

             
        public float B { get; set; }
        public float H { get; set; }
        public float R { get; set; }

        /// <summary>
        /// Adds nothing of its own: it forwards to the base update, so B, H and R do not change the
        /// result here.
        /// </summary>
        public override void UpdateSection()
        {
            base.UpdateSection();
        }
       
    }
}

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
    /// <summary>
    /// Z shape with one flange width B for both flanges.
    /// </summary>
    public class ZColdForm : ColdFormSection
    {
        public ZColdForm() : base()
        {
         
        }

      
             
        public float B { get; set; }
        public float C { get; set; }
        public float H { get; set; }
        public float R { get; set; }

        public override void UpdateSection()
        {

            base.UpdateSection();

        }

        /// <summary>
        /// Redeclared so the property grid lists SectionName under Section.
        /// </summary>
        [CategoryAttribute("Section"), DisplayName("SectionName"), ObjectifengProperty(newEffectObjectifeng.None,
                     newSpecificationCommandObjectifeng.None, newSpecificationTargetObjectifeng.None)]
        public override string SectionName { get; set; }
       
    }
}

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
        /// The outer corner on the origin: the H leg along y, the B leg along x.
        /// </summary>
        protected override ColdFormPointData[] CreatePoints() =>
            new[] { new ColdFormPointData(Thickness / 2, H, 0), new ColdFormPointData(Thickness / 2, Thickness / 2, R), new ColdFormPointData(B, Thickness / 2, 0) };

        /// <summary>
        /// The base update lays the centre line from B, H and R and works out the values.
        /// </summary>
        public override void UpdateSection()
        {
            base.UpdateSection();
        }
       
    }
}

/*
 * Declares GeneralColdFormSection, a cold-formed section given by its centre-line points. In this
 * declaration both constructors have empty bodies, so the array passed to the second one is
 * neither stored nor used.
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
using ZENTEZO.Extensions;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public class GeneralColdFormSection : ColdFormSection
    {

  
        public GeneralColdFormSection() : base()
        {

            

        }


        public GeneralColdFormSection(ColdFormPointData[] secdatas) : base()
        {


           



        }

    }
}

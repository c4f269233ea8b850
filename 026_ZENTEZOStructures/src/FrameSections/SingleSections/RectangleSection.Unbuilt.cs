using CoreApi.Design.SectionClass;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;

// Members of RectangleSection that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from RectangleSection.cs.
namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public partial class RectangleSection
    {
        /// <summary>
        /// Disposes and clears Shape and zeroes the computed properties. IXX and WarpingConstant
        /// keep their values.
        /// </summary>
        public override void AssingManuelSectionProperty()
        {
            if (Shape != null) Shape.Dispose();
            Shape = null;

            this.SectionPropertis.Area = 0;

            this.SectionPropertis.ShearY = 0;
            this.SectionPropertis.ShearZ = 0;

            this.SectionPropertis.IYY = 0;
            this.SectionPropertis.IZZ = 0;

            this.SectionPropertis.Dy = 0;
            this.SectionPropertis.Dz = 0;

            this.SectionPropertis.PlasticModulusY = 0;
            this.SectionPropertis.PlasticModulusZ = 0;
            this.SectionPropertis.ElasticModulusY = 0;
            this.SectionPropertis.ElasticModulusZ = 0;

            this.SectionPropertis.Dy = 0;
            this.SectionPropertis.Dz = 0;
        }

    }
}

/*
 * Builds a cold-formed section straight from given centre-line points. CreatePoints stays at the
 * base's null, so UpdateSection keeps the points given here.
 */
using SectionDesigner;
using SectionDesigner.ModelingInfo;
using CoreApi.Design;
using ZENTEZO.Structures.Materials;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;
using CoreApi.Design.SectionClass;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public class GeneralColdFormSection : ColdFormSection
    {
        public GeneralColdFormSection()
        {
        }

        public GeneralColdFormSection(ColdFormPointData[] secdatas)
        {
			// Stores and numbers the points. The section's values are worked out only when there
			// are two or more points and Thickness is already above zero; a null array throws.
			SetSectionData(secdatas);
		}
    }
}

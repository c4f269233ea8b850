/*
 * Holds two weld info kinds, with Kenar as zero and Kesit as one.
 */
namespace SectionDesigner.ModelingInfo
{
	public enum SectionWeldInfoType
	{
		Kenar,
		Kesit
	}
}

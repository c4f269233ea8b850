/*
 * Three vertical dock choices with Center as zero; Middle shares Center's value, so the two
 * compare equal.
 */
namespace SectionDesigner.GroupSections
{
	public enum PartsDockY
	{
		Center,
		Bottom,
		Top,
		Middle = Center
	}
}

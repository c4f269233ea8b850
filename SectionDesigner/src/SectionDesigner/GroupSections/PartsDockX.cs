/*
 * Three horizontal dock choices; unlike AlingHorizontal, Center comes first and is zero.
 */
namespace SectionDesigner.GroupSections
{
	public enum PartsDockX
	{
		Center,
		Left,
		Right
	}
}

/*
 * Names three horizontal placements, Left, Center and Right, with Left as zero.
 */
namespace SectionDesigner
{
	public enum AlingHorizontal
	{
		Left,
		Center,
		Right
	}
}

/*
 * Names three vertical placements, Top, Center and Bottom, with Top as zero.
 */
namespace SectionDesigner
{
	public enum AlingVertical
	{
		Top,
		Center,
		Bottom
	}
}

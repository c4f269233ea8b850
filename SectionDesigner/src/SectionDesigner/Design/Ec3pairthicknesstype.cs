/*
 * Holds two choices, Inner and Side, with Inner as the default zero value.
 */
namespace SectionDesigner.Design
{
	public enum Ec3pairthicknesstype
	{
		Inner,
		Side
	}
}

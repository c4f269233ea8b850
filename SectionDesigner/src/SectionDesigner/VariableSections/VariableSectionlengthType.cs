/*
 * Relative is zero; Absolute shares Real's value of one, so the two compare equal.
 */
namespace SectionDesigner.VariableSections
{
	public enum VariableSectionlengthType
	{
		Relative,
		Real,
		Absolute = Real
	}
}

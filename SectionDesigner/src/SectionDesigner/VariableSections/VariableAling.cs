/*
 * Lists three alignments: Left is zero, Rigt is one and Center comes last as two.
 */
namespace SectionDesigner.VariableSections
{
	public enum VariableAling
	{
		Left,
		Rigt,
		Center
	}
}

/*
 * Gives the Eurocode section class of a geometric section and material by delegating to
 * SectionClassifierEc3, and holds a class in a property marked Browsable(false), which keeps it
 * out of property grids.
 */
namespace Designer.Steel.Eurocode;

using CoreApi.AutoSaving;

using SectionDesigner;
using SectionDesigner.Design;

using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Structures.Materials;

using System.ComponentModel;
using System.Runtime.CompilerServices;

public class SectionClassifier : AutoSavable
{
	private SectionClassEc3 sectionclass;

	[Browsable(false)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static SectionClassEc3 CalculateClass(GeometricSection GeometricSection, FrameMaterial material)
	{
		// The class in bending alone (no axial force).
		return SectionClassifierEc3.CalculateEc3SectionType(GeometricSection, material);
	}

	[Browsable(false)]
	public SectionClassEc3 SectionClass { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
}

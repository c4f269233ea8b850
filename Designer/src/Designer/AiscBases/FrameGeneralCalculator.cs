/*
 * Runs the design controls of a SteelFrameDesigner over its frames in two passes, skipping in both
 * any frame with no geometric section or with a material that is not SteelMaterial. The first pass
 * calls BmappliedChanged on every AISC info of every kept frame, and it finishes for all frames
 * before the second starts. The second pass calls AllChanges on each info, then hands each control
 * of the design schema, with the frame and that info, to ErrorCalculator.Calculate.
 */
namespace Designer.AiscBases;

using System.Linq;
using System.Runtime.CompilerServices;


using Designer.SteelSectionResults;

using SectionDesigner.Design;

using ZENTEZO.Structures.Materials;

public static class FrameGeneralCalculator
{
	/// <summary>
	/// Frameler icin Design kontrollerini yapar
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ControlFrameForError( SteelFrameDesigner container)
	{
		var designs = container.DesignSchema.Controls;

		foreach (var item in container.AllFrames.Select(x => x))
		{
			if (item.Shape.Section.GeometricSection is null)
			{
				continue;
			}
			if (item.Shape.Section.Material is not SteelMaterial)
			{
				continue;
			}
			item.AllInfosAisc.ForEach(x => x.BmappliedChanged());
			item.AllInfosAisc.ForEach(x => x.BmappliedChanged());
		}

		foreach (var item in container.AllFrames.Select(x => x))
		{
			var geomet = item.Shape.Section.GeometricSection;
			if (item.Shape.Section.GeometricSection is null)
			{
				continue;
			}
			if (item.Shape.Section.Material is not SteelMaterial)
			{
				continue;
			}
			if (!iscalculatedtype(geomet))
			{
				continue;
			}
			foreach (var item2 in item.AllInfosAisc)
			{
                item2.AllChanges();
                foreach (var item3 in designs)
				{
					ErrorCalculator.Calculate(item3.Calculate, item3.ErrorTypeCalculate,item3.MenuCalculate, item,item2);
				}
			}
		}
	}

	/// <summary>
	/// aisc hesabina gerek duyan profillermi
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool iscalculatedtype(
		 SectionDesigner.GeometricSection section)
	{
		return true; ;
	}
}

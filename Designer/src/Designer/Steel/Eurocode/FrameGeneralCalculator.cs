/*
 * Runs the same two-pass control as the AISC calculator, over the same AllInfosAisc lists. Frames
 * lacking a geometric section or a SteelMaterial are skipped in both passes. All BmappliedChanged
 * calls finish before any control runs; then, for each info, AllChanges comes first and the
 * schema's controls follow, each sent with the frame and that info to ErrorCalculator.Calculate.
 */
namespace Designer.Steel.Eurocode;


using Designer.AiscBases;

using ZENTEZO.Structures.Materials;

using System.Linq;
using System.Runtime.CompilerServices;

public static class FrameGeneralCalculator
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ControlFrameForError(SteelFrameDesigner container)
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
				// AllChanges runs before that info's controls, so each control sees the updated
				// info.
				item2.AllChanges();
                foreach (var item3 in designs)
                {
                    ErrorCalculator.Calculate(item3.Calculate, item3.ErrorTypeCalculate, item3.MenuCalculate, item, item2);
                }
            }
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool iscalculatedtype(SectionDesigner.GeometricSection section)
	{
		return true;
	}
}

/*
 * Returns a new FeaState from its parameterless constructor, a separate instance on each call.
 */
namespace Designer.AiscBases;

using System.Runtime.CompilerServices;

using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.States;

public class Helper
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static FeaState CreateState()
	{
		FeaState state = new();
		return state;
	}
}

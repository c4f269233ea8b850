/*
 * Abstract base for an axis constraint; a subclass must say how to reverse its direction, and only
 * subclasses can construct it.
 */
namespace ZENTEZO.Structures.Alings
{
	using System.Runtime.CompilerServices;

	public abstract partial class AxisConstraint
	{
		public abstract void InvertDirection();

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected AxisConstraint()
		{
		}
	}
}

/*
 * Holds a single Initialize method whose body is empty, so calling it does nothing.
 */
using System.Runtime.CompilerServices;

internal class Module1
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void Initialize()
	{
	}
}

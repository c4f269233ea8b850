/*
 * Declares an internal class with an empty static Initialize method and an empty constructor, both
 * marked NoInlining so the runtime keeps them as separate calls.
 */
using System.Runtime.CompilerServices;

namespace Bootstrap;

internal class RuntimeInitializer
{
    private static bool initialized;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public RuntimeInitializer()
    {
    }
}

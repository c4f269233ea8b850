/*
 * Keeps SteelFrameMultiLocationResult items in one array, with a parallel float sortkey array.
 * TryAdd offers an item and InsertSortAndGetArray hands back an array.
 */
using System.Runtime.CompilerServices;

namespace Designer.Steel;

internal class ResultHolderList
{
    SteelFrameMultiLocationResult[] results;
    float[] sortkey;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ResultHolderList(int capacity)
    {

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SteelFrameMultiLocationResult[] InsertSortAndGetArray()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool TryAdd(SteelFrameMultiLocationResult result)
    {

        return true;
    }
}

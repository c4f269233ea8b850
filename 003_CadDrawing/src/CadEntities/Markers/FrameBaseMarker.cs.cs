using Drawing;
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities.Markers;

public class FrameBaseMarker : PartMarker
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string UpdateMarkLabel()
    {
        return null;
    }
    /// <summary>
    /// Also overrides the set of mark info types offered for frame bases.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override MarkInfoType[] GetAvaibleTypes()
    {
        return null;
    }
}

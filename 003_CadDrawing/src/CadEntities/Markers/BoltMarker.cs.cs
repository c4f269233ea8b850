using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities.Markers;

/// <summary>
/// Supplies the mark label text for bolts, overriding PartMarker.
/// </summary>
public class BoltMarker : PartMarker
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string UpdateMarkLabel()
    {
        return null;
    }
}

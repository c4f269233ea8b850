using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities.Markers;

/// <summary>
/// Supplies the mark label text for bolt holes, overriding PartMarker.
/// </summary>
public class BoltHoleMarker : PartMarker
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string UpdateMarkLabel()
    {
        return null;
    }
}

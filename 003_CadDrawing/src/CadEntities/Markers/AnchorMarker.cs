using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities.Markers;

/// <summary>
/// Supplies the mark label text for anchor parts, overriding PartMarker.
/// </summary>
public class AnchorMarker : PartMarker
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string UpdateMarkLabel()
    {
        return null;
    }
}

/*
 * Builds the mark label of a bolt part: the number of bolt positions and the bolt size. When there
 * is no bolt, it falls back to the part's own mark label.
 */
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities.Markers;

public class BoltMarker : PartMarker
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string UpdateMarkLabel()
    {
        // The number of bolts and their size: "4 M20".
        var bolt = (Part as DrawingParts.BoltPart)?.Bolt;
        if (bolt == null)
            return Part?.GetMarkLabel();
        return bolt.Calculate3dBoltPositions().Length + " " + bolt.BoltSize;
    }
}

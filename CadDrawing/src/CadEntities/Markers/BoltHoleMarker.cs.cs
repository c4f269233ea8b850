/*
 * Builds the mark label of a bolt-hole part from its hole group: the number of bolt positions and
 * the cut diameter in millimetres. When there is no hole group, it falls back to the part's own
 * mark label.
 */
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities.Markers;

public class BoltHoleMarker : PartMarker
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string UpdateMarkLabel()
    {
        // The number of holes and their diameter in millimetres: "4 Ø22".
        var holes = (Part as DrawingParts.BoltHolePart)?.HoleParent;
        if (holes == null)
            return Part?.GetMarkLabel();
        return holes.Calculate3dBoltPositions().Length + " Ø" + System.Math.Round(holes.CutDiameter * DrawingBase.ModelToMilimeter);
    }
}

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
        // The number of anchors and their hole diameter in millimetres: "4 Ø24".
        var anchor = (Part as DrawingParts.AnchorPart)?.Bolt;
        if (anchor == null)
            return Part?.GetMarkLabel();
        return anchor.Calculate3dBoltPositions().Length + " Ø" + System.Math.Round(anchor.CutDiameter * DrawingBase.ModelToMilimeter);
    }
}

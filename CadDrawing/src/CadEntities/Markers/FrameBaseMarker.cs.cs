/*
 * Marks a frame part with the base marker's label, a space and the part's profile name (empty when
 * there is none). It offers five kinds of mark information to choose from.
 */
using Drawing;
using ZENTEZO.Structures.Namings;
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities.Markers;

public class FrameBaseMarker : PartMarker
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string UpdateMarkLabel()
    {
        // The frame's mark with its profile.
        return base.UpdateMarkLabel() + " " + (Part?.Drawingpart?.GetProfileName() ?? "");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override MarkInfoType[] GetAvaibleTypes()
    {
        return new[] { MarkInfoType.PartName, MarkInfoType.AssemblyName, MarkInfoType.Profile, MarkInfoType.Length, MarkInfoType.Material };
    }
}

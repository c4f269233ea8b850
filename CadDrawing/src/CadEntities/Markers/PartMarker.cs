using System.Linq;
using CadDrawing.DrawingParts;
using ZENTEZO.Structures.Namings;

namespace CadDrawing.CadEntities.Markers;

/// <summary>
/// The mark of a drawn part: its part name, assembly name, profile, material or length, as its
/// mark types list, pointing at the part.
/// </summary>
public class PartMarker : MarkBase
{
    public Part Part;

    public PartMarker(Part part)
    {
        Part = part;
        MarkTypes.Add(part is PartFrameBase && (part.ParentDrawing is ArrangementDrawing || part.ParentDrawing is AssemblyDrawing ad && ad.Assembly.MainPart == part.Drawingpart) ? MarkInfoType.AssemblyName : MarkInfoType.PartName);
    }

    public PartMarker()
    {
    }

    /// <summary>
    /// The label of each of the mark's types, joined by spaces.
    /// </summary>
    public override string UpdateMarkLabel()
    {
        var drawingpart = Part?.Drawingpart;
        if (drawingpart == null)
            return Part?.GetMarkLabel();
        return string.Join(" ", MarkTypes.Select(t => GetMarkInfo(drawingpart, t)).Where(s => !string.IsNullOrEmpty(s)));
    }

    /// <summary>
    /// The part's name, its assembly's name, its profile, material or length (millimetres).
    /// </summary>
    static string GetMarkInfo(IDrawingPart part, MarkInfoType type)
    {
        switch (type)
        {
            case MarkInfoType.PartName:
                return part.Naming?.PartName;
            case MarkInfoType.AssemblyName:
                return part.Naming?.ParentAssembly?.Name ?? part.Naming?.PartName;
            case MarkInfoType.Profile:
                return part.GetProfileName();
            case MarkInfoType.Material:
                return part.GetMaterial();
            case MarkInfoType.Length:
                return part is ZENTEZO.Structures.StructureElements.Frames.Frame frame ? System.Math.Round(frame.Length * DrawingBase.ModelToMilimeter).ToString() : null;
        }
        return null;
    }
}

using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using Color = System.Drawing.Color;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;

namespace CadDrawing.CadEntities;

/// <summary>
/// Straight segment between two 2D points with a line type. The color is a public field, while the
/// line type goes through a property.
/// </summary>
public class Line : CadEntitiesBase
{
    LineType lineType;

    public Color color;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Line(Vector2d p1, Vector2d p2, LineType tip)
    {
        P1 = p1;
        P2 = p2;
        lineType = tip;
        color = Color.Black;
    }

    /// <summary>
    /// The end points, in drawing millimetres when the line is on a drawing, else on the page.
    /// </summary>
    public Vector2d P1, P2;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Create()
    {
        CreateEntity();
    }

    public LineType LineType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => lineType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { lineType = value; }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void CreateEntity()
    {
        group = new EntityGroup(new Entity[] { CreateLinedEntity() });
    }

    public override CadEntitiesBound calculatebound()
    {
        return new CadEntitiesBound(P1, P2);
    }

    /// <summary>
    /// The line on the page, on the layer of its line type: centre lines on the centre line
    /// layer, hidden and dashed ones on the hidden layer, the others on the mark layer.
    /// </summary>
    public override void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
    {
        var drawing = ParentDrawing;
        ZENTEZO.Graphics.Vector3d page(Vector2d p) => drawing == null ? new ZENTEZO.Graphics.Vector3d(p.x * scale, p.y * scale, 0) : drawing.ToPage(p, scale);
        var layer = lineType == LineType.Center || lineType == LineType.DashedDot ? DxfExport.DxfExportBase.LayerCenterLine
            : lineType == LineType.Hidden || lineType == LineType.Dashed || lineType == LineType.Dots ? DxfExport.DxfExportBase.LayerHiddenModel
            : DxfExport.DxfExportBase.LayerMark;
        document.Entities.Add(new WW.Cad.Model.Entities.DxfLine(page(P1), page(P2)) { Layer = layer });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private LinedEntity CreateLinedEntity()
    {
        return new LinedEntityCad(new ZENTEZO.Graphics.Vector3d(P1.x, P1.y, 0), new ZENTEZO.Graphics.Vector3d(P2.x, P2.y, 0), color);
    }
}

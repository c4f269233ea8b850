using Drawing;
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
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Create()
    {
    }

    public LineType LineType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => default;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void CreateEntity()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private LinedEntity CreateLinedEntity()
    {
        return null;
    }
}

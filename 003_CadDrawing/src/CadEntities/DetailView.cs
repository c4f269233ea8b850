using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities;

/// <summary>
/// Sheet entity built from a DetailScaleViewDrawing. The drawing is held in a public field, so it
/// can be replaced after construction.
/// </summary>
public class DetailView : CadEntitiesBase
{
    public DetailScaleViewDrawing DetailPartDrawing;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DetailView(DetailScaleViewDrawing detaildrawing)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Create()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void CreateEntity()
    {
    }
}

/*
 * An image entity described by an origin, an alignment, a texture and a height. As written, the
 * constructor stores none of its arguments. The alignment, Height and Texture properties return
 * defaults and drop what is set, and Create and CreateEntity build no group.
 */
using Drawing;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

namespace CadDrawing.CadEntities;

public class Image : CadEntitiesBase
{
    VerticalAling verticalAling;

    HorizontalAling horizontalAling;

    float height;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Image(Vector2d origin, VerticalAling veral, HorizontalAling horal, Drawing.Entities.EntitiyTexture2d texture, float height)
    {
    }

    public VerticalAling VerticalAling
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => default;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    public HorizontalAling HorizontalAling
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => default;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    public float Height
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    /// <summary>
    /// Origin is the only property that keeps a set value; it starts at the default Vector2d
    /// because the constructor does not assign it.
    /// </summary>
    public Vector2d Origin
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; 
    }

    public Drawing.Entities.EntitiyTexture2d Texture
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => value = value;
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

using ZENTEZO.Graphics;
using System.Drawing;
using System.Runtime.CompilerServices;
using Font = System.Drawing.Font;

namespace CadDrawing.CadEntities;

public class Text : CadEntitiesBase
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    static void InitializeGraphics()
    {
    }

    /// <summary>
    /// Both the Graphics instance and its lock are static, so they are shared by every Text object.
    /// </summary>
    static Graphics g;
    static object lockobje;
    string label;
    double rotation; double height;
    Color color;

    /// <summary>
    /// Returns a SizeF, so callers get a height as well as a width.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static SizeF CalculateWidthString(Font font, string text, float height)
    {
        return SizeF.Empty;
    }

    /// <summary>
    /// The static constructor runs once, before the type is first used, so lockobje exists before
    /// any static member can lock on it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static Text()
    {
        lockobje = new object();
    }
    
    public string Label
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    public Vector2d Position
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set;
    }

    public double Rotation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }
    public double Height
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    public Color Color
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => default;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Create()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void CreateEntity()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Text() : base()
    {
    }
}

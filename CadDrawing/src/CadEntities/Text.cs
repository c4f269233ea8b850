/*
 * A text entity whose Height is given in paper millimetres and divided by the parent drawing's
 * scale wherever drawing units are needed. Widths are measured with one shared Graphics on a 1×1
 * bitmap, created on first use and used only under a static lock set up by the static constructor.
 * CreateEntity builds the on-screen text, calculatebound boxes the rotated text, and SaveDxf
 * writes it to the page.
 */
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
        // The Graphics is made once, on first use, and is reached only from inside the lock.
        if (g == null)
            g = Graphics.FromImage(new Bitmap(1, 1));
    }

    static Graphics g;
    static object lockobje;
    string label;
    double rotation; double height;
    Color color;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static SizeF CalculateWidthString(Font font, string text, float height)
    {
        // The text's width when its height is the given one, in the font's proportions.
        if (string.IsNullOrEmpty(text))
            return new SizeF(0, height);
        // A GDI+ Graphics object must not be used from several threads at once, so all measuring
        // is serialised here.
        lock (lockobje)
        {
            InitializeGraphics();
            var size = g.MeasureString(text, font);
            var line = g.MeasureString("0", font);
            // The measured width is scaled by the ratio of the requested height to the height of a
            // "0" line. A width of 40 with a line height of 16 and height 5 gives 12.5.
            return new SizeF(size.Width / line.Height * height, height);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Text()
    {
        // This must exist before the first measurement, which locks on it.
        lockobje = new object();
    }
    
    public string Label
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => label;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { label = value; }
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
        get => rotation;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { rotation = value; }
    }
    /// <summary>
    /// The text's height on the paper, in millimetres.
    /// </summary>
    public double Height
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => height;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { height = value; }
    }

    public Color Color
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => color;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { color = value; }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Create()
    {
        CreateEntity();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void CreateEntity()
    {
        // Height 3.5 at scale 0.5 gives 7 drawing units; with no drawing, the height is used as
        // is.
        double h = height / (ParentDrawing?.Scale ?? 1);
        // Anchored at its left baseline; the font is given at the paper height in millimetres.
        group = new Drawing.Entities.EntityGroup(new ZENTEZO.Graphics.Drawing.Entities.Entity[] { new Drawing.Entities.TextCadem(label ?? "", new Vector3d(Position.x, Position.y, 0), WW.Drawing.VerticalAlignmentStyle.Baseline, WW.Drawing.HorizontalAlignmentStyle.Left,
            WW.Math.Transformation.rotationAroundZ(rotation), h, new Font("Arial", (float)height, GraphicsUnit.Millimeter)) });
    }

    public override CadEntitiesBound calculatebound()
    {
        double h = height / (ParentDrawing?.Scale ?? 1);
        double w = CalculateWidthString(new Font("Arial", (float)h), label, (float)h).Width;
        var dir = new Vector2d(System.Math.Cos(rotation), System.Math.Sin(rotation));
        var up = new Vector2d(-dir.y, dir.x);
        // The four corners of the rotated text box, so the bound encloses the text at any angle.
        // At rotation 0 this is Position to Position + (w, h).
        return new CadEntitiesBound(Position, Position + dir * w, Position + up * h, Position + dir * w + up * h);
    }

    /// <summary>
    /// The text on the page (its position a drawing point when it is on a drawing), on the mark
    /// layer.
    /// </summary>
    public override void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
    {
        var drawing = ParentDrawing;
        // On a drawing the position is mapped to the page; on a page it is only scaled.
        var at = drawing == null ? new Vector3d(Position.x * scale, Position.y * scale, 0) : drawing.ToPage(Position, scale);
        document.Entities.Add(new WW.Cad.Model.Entities.DxfText(label ?? "", at, height * scale) { Rotation = rotation, Layer = DxfExport.DxfExportBase.LayerMark });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Text() : base()
    {
        // New texts start 3.5 mm high and black.
        height = 3.5;
        color = Color.Black;
    }
}

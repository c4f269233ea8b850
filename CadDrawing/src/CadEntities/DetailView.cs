/*
 * Makes the caption of a detail view: a Text holding the detail's label and scale, placed under
 * the view. That Text becomes this entity's group, its bound and its DXF output. CreateEntity
 * builds the Text, calculatebound builds it on first use, and SaveDxf rebuilds it each time.
 */
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities;

public class DetailView : CadEntitiesBase
{
    public DetailScaleViewDrawing DetailPartDrawing;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DetailView(DetailScaleViewDrawing detaildrawing)
    {
        DetailPartDrawing = detaildrawing;
    }

    /// <summary>
    /// The detail's title under its view: its label from the connector to the main drawing and
    /// its scale.
    /// </summary>
    Text title;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Create()
    {
        CreateEntity();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void CreateEntity()
    {
        var d = DetailPartDrawing;
        // The label comes from the first connector when tag holds a list of connectors; otherwise
        // it is "A".
        var label = (d.tag as System.Collections.Generic.List<DrawingConnectors.DrawingConnectorBase>)?.FirstOrDefault()?.Label ?? "A";
        double height = DefaultValues.textScale * 5;
        // Scale 0.2 gives 1/0.2 = 5, shown as "(1:5)". With height 5, the caption sits 2 × 5 / 0.2
        // = 50 drawing units below the view's lowest y, at its left edge.
        title = new Text { Label = "DETAIL " + label + " (1:" + System.Math.Round(1 / d.Scale) + ")", Height = height, ParentContainer = d,
            Position = new Vector2d(d.minx, d.miny - 2 * height / d.Scale) };
        title.CreateEntity();
        group = title.DrawingEntity;
    }

    public override CadEntitiesBound calculatebound()
    {
        if (title == null)
            CreateEntity();
        return title.calculatebound();
    }

    public override void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
    {
        // The title is rebuilt first, so a label or scale changed since the last build is written.
        CreateEntity();
        title.SaveDxf(document, scale);
    }
}

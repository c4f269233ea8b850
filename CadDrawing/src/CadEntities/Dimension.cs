/*
 * Draws a chain dimension: a set of points measured along a work direction, with the dimension
 * line running parallel to that direction and pushed along a perpendicular offset direction toward
 * a location point. UpdatePoints projects each point onto that line to give LocationPoints, kept
 * index for index with DimensionPoints. GetEliminatedPoints sorts both by position along the work
 * direction and drops points that measure the same as the one before. CreateEntity, calculatebound
 * and SaveDxf all start from that reduced chain, and DimensionLabelPositioner supplies the label
 * texts and places. Points are held in drawing millimetres and mapped through the parent drawing
 * only when drawn.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using Color = System.Drawing.Color;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.CadEntities;

public class Dimension : CadEntitiesBase, IDragableObject
{

    DimensionAlingType alingType;

    DimensionType dimensioningType;

    Color color;

    /// <summary>
    /// Extra distance the line is pushed past location along the offset direction; dragging sets it
    /// to 0.
    /// </summary>
    public float DimPointOfset;

    public float DimNormalOfset;

    float labelOfset;

    float dimensionSize;

    float textHeight;

    /// <summary>
    /// One tolerance serves both for matching a clicked point in AddremovePoints and for dropping
    /// near-equal measures.
    /// </summary>
    public double samepointtolerancedistance;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Dimension(Vector3d[] points, Vector3d location, float screenofset, DimensionAlingType aling)
    {
        alingType = aling;
        // Vertical measures along Y, Horizontal along X, and any other alignment measures along
        // the direction from the first point to the last.
        workdirection = aling == DimensionAlingType.Vertical ? Vector3d.YAxis : aling == DimensionAlingType.Horizontal ? Vector3d.XAxis : (points[points.Length - 1] - points[0]).Normalize();
        Init(points, location, screenofset);
    }

    /// <summary>
    /// The direction measured along and the direction the dimension line is moved off the points.
    /// </summary>
    Vector3d workdirection, ofsetdirection;

    void Init(Vector3d[] points, Vector3d location, float screenofset)
    {
        // A zero offset direction means no constructor gave one. The work direction is then turned
        // a quarter turn counter-clockwise and flipped toward location. For example, work (1,0)
        // gives (0,1), which becomes (0,-1) when location lies below the first point.
        if (ofsetdirection.LengthSquared == 0)
        {
            ofsetdirection = new Vector3d(-workdirection.y, workdirection.x, 0);
            if ((location - points[0]).Dot(ofsetdirection) < 0)
                ofsetdirection = ofsetdirection * -1;
        }
        DimensionPoints = points;
        this.location = location;
        DimPointOfset = screenofset;
        dimensioningType = DimensionType.DimensionAndReal;
        color = Color.Black;
        textHeight = 2.5f;
        dimensionSize = 2.5f;
        labelOfset = 1;
        samepointtolerancedistance = 0.5;
        // This must run last, because it needs DimensionPoints and both directions already set.
        UpdatePoints();
    }
    /// <summary>
    /// The point the dimension line is pulled toward; only its component along the offset direction
    /// is used.
    /// </summary>
    Vector3d location;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Dimension(Vector3d[] points, Vector3d location, float screenofset, Vector3d workdirectionconstraint)
    {
        alingType = DimensionAlingType.AlingLine;
        workdirection = workdirectionconstraint.Normalize();
        Init(points, location, screenofset);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Dimension(Vector3d[] points, Vector3d location, float screenofset, Vector3d workdirectionconstraint, Vector3d ofsetnormaldirection)
    {
        alingType = DimensionAlingType.AlingLine;
        workdirection = workdirectionconstraint.Normalize();
        ofsetdirection = ofsetnormaldirection.Normalize();
        Init(points, location, screenofset);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private float? CalculateOffset()
    {
        // How far the dimension line is from the farthest point, along the offset direction.
        if (DimensionPoints == null || DimensionPoints.Length == 0)
            return null;
        double far = DimensionPoints.Max(p => p.Dot(ofsetdirection));
        // If the points lie at 0 and 10 along the offset direction, location at 30 and
        // DimPointOfset is 5, the result is 30 − 10 + 5 = 25.
        return (float)((location.Dot(ofsetdirection) - far) + DimPointOfset);
    }

    public Vector3d[] DimensionPoints
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set;
    }
    public Vector3d[] LocationPoints
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set;
    }

    public DimensionAlingType AlingType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => alingType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { alingType = value; }
    }
    public DimensionType DimensioningType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => dimensioningType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { dimensioningType = value; }
    }

    public Color Color
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => color;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { color = value; }
    }

    public float LabelOfset
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => labelOfset;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { labelOfset = value; }
    }

    public float DimensionSize
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => dimensionSize;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { dimensionSize = value; }
    }

    public float TextHeight
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => textHeight;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { textHeight = value; }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override CadEntitiesBound calculatebound()
    {
        GetEliminatedPoints(out var dimpoints, out var locpoints);
        // The bound covers both the measured points and their places on the dimension line, as
        // drawn.
        return new CadEntitiesBound(dimpoints.Concat(locpoints).Select(Drawn).ToArray());
    }

    /// <summary>
    /// A dimension point (drawing millimetres, not shortened) where it is drawn on the shortened
    /// drawing.
    /// </summary>
    Vector2d Drawn(Vector3d p)
    {
        var drawing = ParentDrawing;
        return drawing == null ? new Vector2d(p.x, p.y) : drawing.TransformPoint(new Vector2d(p.x / DrawingBase.ModelToMilimeter, p.y / DrawingBase.ModelToMilimeter));
    }

    /// <summary>
    /// Each length of the chain as a dimension on the page: measured between its two points,
    /// its text the real length in millimetres, on the dimension layer.
    /// </summary>
    public override void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
    {
        GetEliminatedPoints(out var dimpoints, out var locpoints);
        var drawing = ParentDrawing;

        // On a page the point is only scaled; on a drawing it is first mapped to where it is
        // drawn, then to the page.
        Vector3d page(Vector3d p) => drawing == null ? new Vector3d(p.x * scale, p.y * scale, 0) : drawing.ToPage(Drawn(p), scale);
        var labels = CalculateLabelPosition();
        // Each adjacent pair of kept points becomes one DXF dimension, and labels.Labels has
        // exactly one entry per pair.
        for (int i = 0; i + 1 < dimpoints.Length; i++)
        {
            var dim = new WW.Cad.Model.Entities.DxfDimension
            {
                ExtensionLine1StartPoint = page(dimpoints[i]),
                ExtensionLine2StartPoint = page(dimpoints[i + 1]),
                DimensionLineLocation = page(locpoints[i]),
                Rotation = alingType == DimensionAlingType.AlingLine ? (double?)null : System.Math.Atan2(workdirection.y, workdirection.x),
                Text = labels.Labels[i],
                TextHeight = TextHeight * scale,
                ArrowSize = DimensionSize * scale,
                Layer = DxfExport.DxfExportBase.LayerDimension
            };
            document.Entities.Add(dim);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddremovePoints(Vector3d point)
    {
        // A point already in the chain is taken out, another one is added.
        var list = DimensionPoints.ToList();
        // Only the first point within the tolerance is removed, so two stored points near the
        // click need two clicks.
        int index = list.FindIndex(p => (p - point).Length < samepointtolerancedistance);
        if (index >= 0)
            list.RemoveAt(index);
        else
            list.Add(point);
        DimensionPoints = list.ToArray();
        // Recomputing here keeps LocationPoints the same length as DimensionPoints, which
        // GetEliminatedPoints indexes together.
        UpdatePoints();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Create()
    {
        UpdatePoints();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void GetEliminatedPoints(out Vector3d[] dimpoints, out Vector3d[] locpoints)
    {
        // The points in order along the measured direction, leaving out those that measure the
        // same as the one before.
        var ordered = DimensionPoints.Select((p, i) => (p, l: LocationPoints[i])).OrderBy(x => x.p.Dot(workdirection)).ToList();
        var kept = new List<(Vector3d p, Vector3d l)>();
        foreach (var item in ordered)
            if (kept.Count == 0 || System.Math.Abs((item.p - kept[kept.Count - 1].p).Dot(workdirection)) > samepointtolerancedistance)
                kept.Add(item);
        dimpoints = kept.Select(x => x.p).ToArray();

        locpoints = kept.Select(x => x.l).ToArray();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdatePoints()
    {
        // Each point moved along the offset direction onto the dimension line.
        float offset = CalculateOffset() ?? 0;
        // DimensionPoints needs at least one point here, since Max throws on an empty sequence.
        // The line lands at far + offset, which is location's component plus DimPointOfset. In the
        // example above that is 10 + 25 = 35, so the point at 0 moves by 35 and the one at 10 by
        // 25.
        double line = DimensionPoints.Max(p => p.Dot(ofsetdirection)) + offset;
        LocationPoints = DimensionPoints.Select(p => p + ofsetdirection * (line - p.Dot(ofsetdirection))).ToArray();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DimensionLabelPositioner CalculateLabelPosition()
    {
        // A new positioner is made on each call, so labels always follow the current points.
        return new DimensionLabelPositioner(this);
    }

    /// <summary>
    /// The measured direction and the direction the line is moved off the points.
    /// </summary>
    public Vector3d WorkDirection => workdirection;
    public Vector3d OfsetDirection => ofsetdirection;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void CreateEntity()
    {
        GetEliminatedPoints(out var dimpoints, out var locpoints);
        var entities = new List<Entity>();
        // One extension line runs from each kept point to its place on the dimension line.
        for (int i = 0; i < dimpoints.Length; i++)
        {
            ConvertPoints(dimpoints[i], locpoints[i], out var a, out var b);
            entities.Add(new LinedEntityCad(new Vector3d(a.x, a.y, 0), new Vector3d(b.x, b.y, 0), Color));
        }
        // The dimension line is drawn as one segment between each pair of consecutive location
        // points.
        for (int i = 0; i + 1 < locpoints.Length; i++)
        {
            ConvertPoints(locpoints[i], locpoints[i + 1], out var a, out var b);
            entities.Add(new LinedEntityCad(new Vector3d(a.x, a.y, 0), new Vector3d(b.x, b.y, 0), Color));
        }
        CreateLabelEntities(entities, CalculateLabelPosition(), dimpoints, locpoints);
        group = new EntityGroup(entities.ToArray());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CreateLabelEntities(List<Entity> entities, DimensionLabelPositioner positioner, Vector3d[] dimpoints, Vector3d[] locpoints)
    {
        for (int i = 0; i < positioner.Labels.Length; i++)
        {
            var at = Drawn(positioner.Locations[i]);
            // The text height is divided by the drawing scale so the text is TextHeight high on
            // paper, and it is turned to the work direction.
            entities.Add(new TextCadem(positioner.Labels[i], new Vector3d(at.x, at.y, 0), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center,
                WW.Math.Transformation.rotationAroundZ(System.Math.Atan2(workdirection.y, workdirection.x)), TextHeight / (ParentDrawing?.Scale ?? 1), new System.Drawing.Font("Arial", TextHeight, System.Drawing.GraphicsUnit.Millimeter)));
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void ConvertPoints(Vector3d start, Vector3d end, out Vector3f startpoint, out Vector3f endpoint)
    {
        var s = Drawn(start);
        var e = Drawn(end);
        startpoint = new Vector3f((float)s.x, (float)s.y, 0);

        endpoint = new Vector3f((float)e.x, (float)e.y, 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void IDragableObject.DraggingEnd(object sender, System.EventArgs e)
    {
        UpdatePoints();
        // While dragging, only the points are updated; the drawn group is rebuilt here, once the
        // drag ends.
        CreateEntity();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void IDragableObject.EntityDragEvent(object Sender, DragEventArgs e)
    {
        // Dragging moves the dimension line to the pointer.
        var drawing = ParentDrawing;
        // The pointer is mapped back from drawn to drawing coordinates and scaled to millimetres,
        // the units DimensionPoints are held in.
        var at = drawing == null ? new Vector2d(e.Ray.Origin.x, e.Ray.Origin.y) : drawing.TransformPointBack(new Vector2d(e.Ray.Origin.x, e.Ray.Origin.y)) * DrawingBase.ModelToMilimeter;
        location = new Vector3d(at.x, at.y, 0);
        // With no extra distance, the line goes right through the pointer's position along the
        // offset direction.
        DimPointOfset = 0;
        UpdatePoints();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public double calculatePriority()
    {
        // Longer chains with fewer points first.
        GetEliminatedPoints(out var dimpoints, out _);
        // Kept points at 0, 50 and 100 along the work direction give 100 / 3 ≈ 33.3; fewer than
        // two points give 0.
        return dimpoints.Length < 2 ? 0 : System.Math.Abs((dimpoints[dimpoints.Length - 1] - dimpoints[0]).Dot(workdirection)) / dimpoints.Length;
    }
}

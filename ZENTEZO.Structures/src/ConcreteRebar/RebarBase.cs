/*
 * Holds the shared geometry, drawing and selection behaviour of a reinforcing bar. Subclasses
 * supply the bar's polylines through GetRebarPoints, and the other members work from those.
 * CreateSegmentPoints turns each polyline into one four-corner quad per segment, offset by width =
 * d * 1.05. CreateEntity packs those quads and the polylines into the EntityGroup held in enn.
 * SelectEntity and DeSelectEntity recolour that group's children, so CreateEntity must run before
 * either. Solids come from GetFullSolidModel, one per polyline, and GetSolidModel can cut them
 * with a plane through the origin.
 */
using Drawing.Entities;
using ZENTEZO.Mathematics;
namespace ZENTEZO.Structures.ConcreteRebar;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using CoreApi.HiddenLine;

using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using Structures.CongruentFinders;
using Structures.Connections.Connectors;
using Structures.Namings;

public abstract partial class RebarBase : IDrawableObject, ISelectable, IDrawingPart
{

    internal RebarBase copyrebarbase;
    private IRebarParent rebarparent;

    public bool isvisible = true;


    /// <summary>
    /// Bar size used throughout: drawn quads are offset by d * 1.05, and it is passed to
    /// Rebar.GetRebarGeometryRebar for solids. It is 0 until set through D or by a subclass.
    /// </summary>
    internal float d;
    /// <summary>
    /// Number of steps StirrupCircle divides its circle into; that circle gets circlestep + 1
    /// points.
    /// </summary>
    protected int circlestep;

    public RebarBase(IRebarParent parent)
    {
        rebarparent = parent;
    }


    /// <summary>
    /// Default mark when a subclass gives none.
    /// </summary>
    public virtual string GetMark()
    {
        return "n/a";
    }

    /// <summary>
    /// The base returns null; subclasses that support copying override it, as StirrupBase does.
    /// </summary>
    public virtual RebarBase CreateCopy(IRebarParent parent)
    {
        return null;
    }

    /// <summary>
    /// Each inner array is one polyline of the bar. The base returns null, but CreateEntity,
    /// GetSurfaceArea and GetFullSolidModel all iterate the result, so any subclass used with them
    /// must override this.
    /// </summary>
    public virtual Vector3d[][] GetRebarPoints()
    {
        return null;
    }


    public IRebarParent Parent
    {
        get { return rebarparent; }
        set { rebarparent = value; }
    }

    public float D { get => d; set => d = value; }


    /// <summary>
    /// The group built by CreateEntity. It is null until CreateEntity first runs, which is how
    /// CreateEntity tells a first build from a rebuild.
    /// </summary>
    public EntityGroup DrawingEntity
    {
        get
        {
            return enn;
        }
    }

    /// <summary>
    /// Builds one quad per segment from the segment vector iPlane and a normalized perpendicular
    /// per. It then moves corners shared by neighbouring quads to the intersection of their edge
    /// lines wherever those edges do not meet at a right angle in a Grid at the shared point. Needs
    /// at least two points; n points give n - 1 quads.
    /// </summary>
    private Vector3d[][] CreateSegmentPoints_eski(Vector3d[] curvepoints)
    {

        double width = d * 1.05d;
        Vector3d[][] segments = new Vector3d[curvepoints.Length - 1][];
        for (int i = 0; i < curvepoints.Length - 1; i++)
        {
            Vector3d iPlane = curvepoints[i + 1] - curvepoints[i];
            Vector3d per = Misc.GetPerpendicular(curvepoints[i + 1], curvepoints[i], width).Normalize();
            // iExt shifts the segment start by width along iPlane x per. The corners then sit
            // width either side of it along per, with corners 0 and 3 one segment vector back.
            Vector3d iExt = iPlane.cross(per) * width + curvepoints[i];
            Vector3d[] points = new Vector3d[4];
            points[0] = iExt + per * width - iPlane;
            points[1] = iExt + per * width;
            points[2] = iExt - per * width;
            points[3] = iExt - per * width - iPlane;
            segments[i] = points;

        }
        Vector3d perlast = Misc.GetPerpendicular(curvepoints.Last(), curvepoints[curvepoints.Length - 2], width);
        // Walks backwards and skips the first and last quads. Only corners between interior
        // neighbours move: corners 0 and 3 of quad i and corners 1 and 2 of quad i - 1 receive the
        // same intersection point.
        for (int i = segments.Length - 1; i > -1; i--)
        {
            if (i == 0 || i == segments.Length - 1)
                continue;

            Vector3d[] currentsegment = segments[i];
            Vector3d[] upiplane = segments[i - 1];

            Vector3d k = new Vector3d(0, 0, 0);
            Grid grid = new Grid(curvepoints[i], currentsegment[0] - currentsegment[3], k + perlast);

            Vector2d[] points = new Vector2d[3]
            {
                        grid.To2DCoordinateSystem(upiplane[1]),
                        grid.To2DCoordinateSystem(upiplane[0]),
                        grid.To2DCoordinateSystem(currentsegment[0])
            };

            double ang = VectorHelper.AngleBetween(points[1] - points[0], points[1] - points[2]);

            if (Math.Round(ang, 7) != Math.Round((Math.PI / 2), 7))
            {
                Vector2d intersect = Line.LineToLineIntersection(multiplyVector(points[1], 2), multiplyVector(points[2], 2), multiplyVector(points[0], 2), multiplyVector(points[1], 2), true, true);
                segments[i][0] = grid.To3DCoordinateSystem(intersect);
                segments[i - 1][1] = grid.To3DCoordinateSystem(intersect);
            }

            points = new Vector2d[3]
         {
                        grid.To2DCoordinateSystem(currentsegment[3]),
                        grid.To2DCoordinateSystem(currentsegment[2]),
                        grid.To2DCoordinateSystem(upiplane[3])
         };

            ang = VectorHelper.AngleBetween(points[1] - points[0], points[1] - points[2]);

            if (Math.Round(ang, 7) != Math.Round((Math.PI / 2), 7))
            {
                Vector2d intersect = Line.LineToLineIntersection(multiplyVector(points[1], 2), multiplyVector(points[2], 2), multiplyVector(points[0], 2), multiplyVector(points[1], 2), true, true);
                segments[i][3] = grid.To3DCoordinateSystem(intersect);
                segments[i - 1][2] = grid.To3DCoordinateSystem(intersect);
            }
            perlast = Misc.GetPerpendicular(currentsegment[1], currentsegment[2], width);

        }

        return segments;
    }

    /// <summary>
    /// Same build as CreateEntity; only the statement order in the rebuild branch differs.
    /// </summary>
    public void CreateEntity_old()
    {
        if (DrawingEntity == null)
        {
            enn = new EntityGroup(this) { Tag = this, BoundingBox = GetBoundingBox() };

            SetHighLightedColors();

            Vector3d[][] pointsd = GetRebarPoints();

            enn.Enitites.Clear();

            for (int j = 0; j < pointsd.Length; j++)
            {
                Vector3d[] curvepoints = pointsd[j];
                Vector3d[][] array = CreateSegmentPoints(curvepoints);

                enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = new DrawableEntityRectangle(array) { LayerIndex = DrawingConstants.EntityRebarLayerOrder } });
                enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = new DrawableEntityPolyline(curvepoints) { LayerIndex = DrawingConstants.EntityCenterlineLayerOrder, linecolor = Color.Black, width = 1, lineThickness = DrawingConstants.EntityCenterlineLayerThickness } });
            }
        }
        else
        {

            Vector3d[][] pointsd = GetRebarPoints();
            DrawableEntityRectangle drawableEntityRectangle = new DrawableEntityRectangle(null);
            bool setlayerindex = false;
            enn.Enitites.Clear();
            drawableEntityRectangle.entity.Clear();
            for (int j = 0; j < pointsd.Length; j++)
            {
                Vector3d[] curvepoints = pointsd[j];
                Vector3d[][] array = CreateSegmentPoints(curvepoints);

                for (int i = 0; i < array.Length; i++)
                    drawableEntityRectangle.entity.Add(new Rect3f((Vector3f)array[i][0], (Vector3f)array[i][2]));
                if (!setlayerindex)
                {
                    setlayerindex = true;
                    drawableEntityRectangle.LayerIndex = DrawingConstants.EntityRebarLayerOrder;
                    enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = drawableEntityRectangle });
                }
                enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = new DrawableEntityPolyline(curvepoints) { LayerIndex = DrawingConstants.EntityCenterlineLayerOrder, linecolor = Color.Black, width = 1, lineThickness = DrawingConstants.EntityCenterlineLayerThickness } });

            }
        }
    }

    /// <summary>
    /// Solid for a single polyline, with d as the bar size.
    /// </summary>
    protected Solid GetPartialSolidModel(Vector3d[] points)
    {
        Rebar rebar = new Rebar();
        Solid solid = rebar.GetRebarGeometryRebar(points, d);
        return solid;
    }

    /// <summary>
    /// Adds the lengths of every segment of every polyline and returns length * D * D * 3.14.
    /// Example: a total length of 10 with D = 0.5 gives 10 * 0.25 * 3.14 = 7.85. A polyline with
    /// fewer than two points adds nothing.
    /// </summary>
    public double GetSurfaceArea()
    {

        double length = 0;
        Vector3d[][] pointsd = GetRebarPoints();


        for (int i = 0; i < pointsd.Length; i++)
        {
            for (int j = 0; j < pointsd[i].Length - 1; j++)
            {
                length += Distance.PointToPoint(pointsd[i][j], pointsd[i][j + 1]);
            }
        }
        return length * D * D * 3.14d;

    }

    /// <summary>
    /// Float version of CreateSegmentPoints with the same shape, one four-point array per segment;
    /// each corner is narrowed by the Vector3f cast.
    /// </summary>
    protected Vector3f[][] CreateSegmentPointsf(Vector3d[] curvepoints)
    {
        Vector3d[][] pointsd = CreateSegmentPoints(curvepoints);
        Vector3f[][] pointsf = new Vector3f[pointsd.Length][];
        for (int i = 0; i < pointsd.Length; i++)
        {
            pointsf[i] = new Vector3f[pointsd[i].Length];
            for (int j = 0; j < pointsf[i].Length; j++)
            {
                pointsf[i][j] = (Vector3f)pointsd[i][j];
            }
        }

        return pointsf;
    }

    /// <summary>
    /// One solid per polyline of GetRebarPoints, in the same order. Index 0 is therefore the first
    /// polyline and the last index the last, which the BOT and BOT_START options rely on.
    /// </summary>
    protected Solid[] GetFullSolidModel()
    {
        Vector3d[][] rebarranges = GetRebarPoints();
        Rebar rebar = new Rebar();
        Solid[] solids = new Solid[rebarranges.Length];
        for (int i = 0; i < rebarranges.Length; i++)
        {
            Vector3d[] rebarrange = rebarranges[i];
            solids[i] = rebar.GetRebarGeometryRebar(rebarrange, d);
        }
        return solids;
    }

    /// <summary>
    /// ALL returns the uncut solids. Every other listed option picks a direction, builds a plane
    /// through the origin with sign.dir as its normal, and cuts each solid with it. Only the pieces
    /// cutSolid returns are kept; its out parameters are dropped.
    /// </summary>
    public virtual Solid[] GetSolidModel(RebarSolidOption option)
    {
        Solid[] solids = GetFullSolidModel();

        if (RebarSolidOption.ALL == option)
        {
            return solids;
        }

        Sign sign;
        Plane3D plane;
        switch (option)
        {
            case RebarSolidOption.BELOW_TO_ABOVE:
                sign = new Sign(Vector3d.XAxis, Vector3d.ZAxis);
                break;
            case RebarSolidOption.ABOVE_TO_BELOW:
                sign = new Sign(-Vector3d.XAxis, Vector3d.ZAxis);
                break;
            case RebarSolidOption.LEFT_TO_RIGHT:
                sign = new Sign(-Vector3d.YAxis, Vector3d.ZAxis);
                break;
            case RebarSolidOption.RIGHT_TO_LEFT:
                sign = new Sign(Vector3d.YAxis, Vector3d.ZAxis);
                break;
            case RebarSolidOption.XY_TOP:
                sign = new Sign(Vector3d.ZAxis, Vector3d.XAxis);
                break;
            case RebarSolidOption.XY_BOT:
                sign = new Sign(-Vector3d.ZAxis, Vector3d.XAxis);
                break;
            case RebarSolidOption.BOT:
                sign = new Sign(-Vector3d.ZAxis, Vector3d.XAxis);
                // BOT keeps only the last polyline's solid and BOT_START only the first. With no
                // solids both options give an empty array, so the cut result is empty too.
                solids = solids.Length == 0 ? new Solid[0] : new Solid[1] { solids[solids.Length - 1] };
                break;
            case RebarSolidOption.BOT_START:
                sign = new Sign(-Vector3d.ZAxis, Vector3d.XAxis);
                solids = solids.Length == 0 ? new Solid[0] : new Solid[1] { solids[0] };
                break;
            default:
                // Any option not listed here, apart from ALL, ends with a MessageException that
                // includes the option name.
                throw new MessageException("Çubuktan Geometri alınamadı. " + option.ToString() + " !");
        }


        List<Solid> solids2 = new List<Solid>();
        plane = Plane3D.CreatePlane(Vector3d.Zero, sign.dir);
        Solid discardedsolid;
        List<Solid> discardedsolids;
        foreach (var item in solids)
            solids2.AddRange(item.cutSolid(plane, out discardedsolid, out discardedsolids));


        return solids2.ToArray();

    }

    /// <summary>
    /// Fixed default colour; StirrupBase overrides it with its parent's colour.
    /// </summary>
    public virtual Color GetColor()
    {
        return DefaultColors.RebarColor;
    }

    /// <summary>
    /// Turns one polyline into quads, one per segment. Corners 0 and 1 are the segment ends shifted
    /// by -pre, and corners 2 and 3 are the ends shifted by +pre. Here pre is what
    /// Misc.GetPerpendicular returns for width = d * 1.05. Needs at least two points, because
    /// curvepoints[1] is read before the loop. Example: points (0,0,0), (10,0,0), (10,5,0) give two
    /// quads.
    /// </summary>
    protected Vector3d[][] CreateSegmentPoints(Vector3d[] curvepoints)
    {

        double width = d * 1.05d;
        Vector3d pre = Misc.GetPerpendicular(curvepoints[0], curvepoints[1], width);
        List<Vector3d[]> segments = new List<Vector3d[]>();
        for (int i = 0; i < curvepoints.Length - 1; i++)
        {
            Vector3d[] points = new Vector3d[4] {
                        curvepoints[i]-pre,
                        curvepoints[i + 1]-pre,
                        curvepoints[i + 1]+pre,
                        curvepoints[i]+pre
                    };

            if (i < curvepoints.Length - 2)
            {
                Vector3d next = Misc.GetPerpendicular(curvepoints[i + 2], curvepoints[i + 1], width);
                Grid grid = Grid.PlaneGrid(curvepoints[i + 1], pre.cross(next));

                Vector2d a = grid.To2DCoordinateSystem(points[0]);
                Vector2d b = grid.To2DCoordinateSystem(points[1]);
                Vector2d c = grid.To2DCoordinateSystem(points[2]);
                Vector2d d = grid.To2DCoordinateSystem(points[3]);
                Vector2d midpoint = grid.To2DCoordinateSystem(curvepoints[i + 1]);

                if (Math.Abs(Vector2d.Dot((a - b).normalized(), (midpoint - a).normalized()) - Vector2d.Dot((b - c).normalized(), (d - a).normalized())) < 0.02)
                {
                    points[1] = (curvepoints[i + 1] - pre);
                    points[2] = (curvepoints[i + 1] + pre);
                }

            }
            // pre is taken from segment i only after that segment's quad is built. Quad i + 1 is
            // therefore offset along the perpendicular of segment i, and quads 0 and 1 both use
            // segment 0's.
            pre = Misc.GetPerpendicular(curvepoints[i], curvepoints[i + 1], width);

            segments.Add(points);


        }

        return segments.ToArray();
    }

    /// <summary>
    /// On the first call (DrawingEntity null), creates enn with this bar as tag and its bounding
    /// box, then sets the highlight colours. It adds two children per polyline: a rectangle entity
    /// of that polyline's quads on the rebar layer and a black centerline polyline. On later calls
    /// enn is kept and its children are rebuilt. All quads then go into one shared rectangle
    /// entity, followed by one centerline per polyline.
    /// </summary>
    public void CreateEntity()
    {
        if (DrawingEntity == null)
        {
            enn = new EntityGroup(this) { Tag = this, BoundingBox = GetBoundingBox() };

            SetHighLightedColors();

            Vector3d[][] pointsd = GetRebarPoints();

            enn.Enitites.Clear();

            for (int j = 0; j < pointsd.Length; j++)
            {
                Vector3d[] curvepoints = pointsd[j];
                Vector3d[][] array = CreateSegmentPoints(curvepoints);

                enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = new DrawableEntityRectangle(array) { LayerIndex = DrawingConstants.EntityRebarLayerOrder } });
                enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = new DrawableEntityPolyline(curvepoints) { LayerIndex = DrawingConstants.EntityCenterlineLayerOrder, linecolor = Color.Black, width = 1, lineThickness = DrawingConstants.EntityCenterlineLayerThickness } });
            }
        }
        else
        {
            // One rectangle entity gathers the quads of every polyline; it is created even when
            // there are no polylines.
            DrawableEntityRectangle drawableEntityRectangle = new DrawableEntityRectangle(null);
            Vector3d[][] pointsd = GetRebarPoints();
            bool setlayerindex = false;
            enn.Enitites.Clear();
            drawableEntityRectangle.entity.Clear();
            for (int j = 0; j < pointsd.Length; j++)
            {
                Vector3d[] curvepoints = pointsd[j];
                Vector3d[][] array = CreateSegmentPoints(curvepoints);

                for (int i = 0; i < array.Length; i++)
                    drawableEntityRectangle.entity.Add(new Rect3f((Vector3f)array[i][0], (Vector3f)array[i][2]));
                // The shared entity is added once, at the first polyline, and later iterations
                // keep filling the same object. With no polylines nothing is added and enn ends
                // empty.
                if (!setlayerindex)
                {
                    setlayerindex = true;
                    drawableEntityRectangle.LayerIndex = DrawingConstants.EntityRebarLayerOrder;
                    enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = drawableEntityRectangle });
                }
                enn.Enitites.Add(new EntityGroup(this) { Tag = this, entity = new DrawableEntityPolyline(curvepoints) { LayerIndex = DrawingConstants.EntityCenterlineLayerOrder, linecolor = Color.Black, width = 1, lineThickness = DrawingConstants.EntityCenterlineLayerThickness } });

            }
        }
    }

    /// <summary>
    /// Recolours every child of DrawingEntity, so CreateEntity must have run. Rectangles take color
    /// and edgecolor, and polylines take color; a null argument falls back to the entity's own
    /// colour. Because color and edgecolor are overwritten, the first fallback is reused for all
    /// later entities, including a polyline that follows a rectangle. Wired is set for WIRED mode
    /// and cleared otherwise.
    /// </summary>
    public void SelectEntity(Color? color, Color? edgecolor, Mode mode)
    {
        foreach (var item in DrawingEntity.Enitites)
        {
            if (item.entity is DrawableEntityRectangle)
            {
                color = (color ?? (item.entity as DrawableEntityRectangle).Color);
                edgecolor = (edgecolor ?? (item.entity as DrawableEntityRectangle).EdgeColor);
                (item.entity as DrawableEntityRectangle).color = color.Value;
                (item.entity as DrawableEntityRectangle).edgeColor = edgecolor.Value;
                item.Wired = mode == Mode.WIRED;
            }
            else if (item.entity is DrawableEntityPolyline)
            {
                color = (color ?? (item.entity as DrawableEntityPolyline).linecolor);
                (item.entity as DrawableEntityPolyline).linecolor = color.Value;
                item.Wired = mode == Mode.WIRED;
            }
        }
    }

    /// <summary>
    /// Resets children by layer: rebar rectangles become white with the rebar edge colour,
    /// hidden-line rectangles transparent with light grey edges, and dimension rectangles black.
    /// Centerline and dimension-line polylines become black. Every rectangle is unwired, but
    /// rectangles on other layers keep their colours, and polylines on other layers keep both
    /// colour and Wired.
    /// </summary>
    public void DeSelectEntity()
    {
        foreach (var item in DrawingEntity.Enitites)
        {
            if (item.entity is DrawableEntityRectangle)
            {
                item.Wired = false;
                if ((item.entity as DrawableEntityRectangle).LayerIndex == DrawingConstants.EntityRebarLayerOrder)
                {
                    (item.entity as DrawableEntityRectangle).color = Color.White;
                    (item.entity as DrawableEntityRectangle).edgeColor = DefaultColors.RebarColor;
                }
                else if ((item.entity as DrawableEntityRectangle).LayerIndex == DrawingConstants.EntityHiddenedLayerOrder)
                {
                    (item.entity as DrawableEntityRectangle).color = Color.Transparent;
                    (item.entity as DrawableEntityRectangle).edgeColor = Color.LightGray;
                }
                else if ((item.entity as DrawableEntityRectangle).LayerIndex == DrawingConstants.EntityDimensionLayerOrder)
                {
                    (item.entity as DrawableEntityRectangle).color = Color.Black;
                    (item.entity as DrawableEntityRectangle).edgeColor = Color.Black;
                }
            }
            else if (item.entity is DrawableEntityPolyline)
            {
                if ((item.entity as DrawableEntityPolyline).LayerIndex == DrawingConstants.EntityCenterlineLayerOrder)
                {
                    item.Wired = false;
                    (item.entity as DrawableEntityPolyline).linecolor = Color.Black;
                }
                else if ((item.entity as DrawableEntityPolyline).LayerIndex == DrawingConstants.EntityDimensionLineLayerOrder)
                {
                    item.Wired = false;
                    (item.entity as DrawableEntityPolyline).linecolor = Color.Black;
                }
            }
        }

    }

    #region Congruence Control
    /// <summary>
    /// Plain storage; nothing in this class reads it.
    /// </summary>
    CongruentInfo IDrawingPart.CongruentInfoTag { get; set; }


    /// <summary>
    /// This and the following connector, page, solid and naming-position members of IDrawingPart
    /// are no-ops or return null or default.
    /// </summary>
    void IDrawingPart.AddConnectors(params Connector[] connectors)
    {

    }
    void IDrawingPart.RemoveConnectors(params Connector[] connectors)
    {
    }
    #endregion Congruence Control
    #region Drawing Information
    Solid[] IDrawingPart.GetTechDrawingSolid(DrawingSolidOption boltoption)
    {
        return null;
    }
    SolidBrep[] IDrawingPart.GetBrepSolid(DrawingSolidOption boltoption)
    {
        return null;
    }
    Vector3f IDrawingPart.GetNamingPosition()
    {
        return default;
    }

    void IDrawingPart.AttachDrawingPage(params IPageDrawing[] drawingpages)
    {
    }

    void IDrawingPart.ReAttachDrawingPage(params IPageDrawing[] drawingpages)
    {
    }


    /// <summary>
    /// Nothing in this class adds to it, and AttachDrawingPage ignores its pages.
    /// </summary>
    List<IPageDrawing> attachedpage = new List<IPageDrawing>();
    IPageDrawing[] IDrawingPart.AttechedDrawingPages => attachedpage.ToArray();
    bool IDrawingPart.IsAvaibleForSteelAssembly()
    {
        return true;
    }

    /// <summary>
    /// Null when Parent is not a StructureBaseElement.
    /// </summary>
    Structure IDrawingPart.Structure => (Parent as StructureBaseElement)?.Structure;
    #endregion Drawing Information


    #region Selecteds
    bool issselcted;
    bool ismanuelsselcted;
    /// <summary>
    /// Plain flags; setting them calls neither SelectEntity nor DeSelectEntity.
    /// </summary>
    public bool Selected { get => issselcted; set => issselcted = value; }

    public bool IsManuelSelected { get => ismanuelsselcted; set => ismanuelsselcted = value; }
    public object SelectedTag => this;
    #endregion Selecteds
    #region Naming
    /// <summary>
    /// Naming is always null, and setting it has no effect.
    /// </summary>
    NamingOption IDrawingPart.Naming { get => null; set { } }
    Connector[] IDrawingPart.DrawingPartConnectors => null;
    DrawingAssembly IAssemblyPart.Assembly => null;
    #endregion Naming
}
